namespace VideoOS.Platform.Mobile.Utilities.Rects
{
    /// <summary>
    /// Class for doubles rect. concrete implementation from Rectangle template.
    /// </summary>
    public class FloatRect : Rectangle<double>
    {
        /// <summary>
        /// Empty cstr (for serialization)
        /// </summary>
        public FloatRect() : base(new FloatOperators())
        {
        }

        /// <summary>
        /// Simple cstr.
        /// </summary>
        /// <param name="left"><seealso cref="Rectangle{T}.Left"/></param>
        /// <param name="top"><seealso cref="Rectangle{T}.Top"/></param>
        /// <param name="right"><seealso cref="Rectangle{T}.Right"/></param>
        /// <param name="bottom"><seealso cref="Rectangle{T}.Bottom"/></param>
        public FloatRect(double left, double top, double right, double bottom) : base(new FloatOperators(), left, top, right, bottom)
        {
        }

        /// <summary>
        /// Alternate cstr
        /// </summary>
        /// <param name="x"><seealso cref="Rectangle{T}.X"/></param>
        /// <param name="y"><seealso cref="Rectangle{T}.Y"/></param>
        /// <param name="width"><seealso cref="Rectangle{T}.Width"/></param>
        /// <param name="height"><seealso cref="Rectangle{T}.Height"/></param>
        /// <param name="dummy">Just for distinguishing with other constructor which has the same signature</param>
        public FloatRect(double x, double y, double width, double height, int dummy)
            : base(new FloatOperators(), x, y, width, height, dummy)
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other"></param>
        public FloatRect(FloatRect other) : base(other)
        { 
        }

        /// <summary>
        /// Special version for correcting values (to be within 0...1)
        /// </summary>
        public override void CorrectParams()
        {
            // Out-of-range edges are reset to the unit bound, not clamped: Left 1.2 becomes 0.0,
            // not 1.0.
            if (Left < 0.0 || Left > 1.0)
                Left = 0.0;
            // Right 1.5 becomes 1.0 and Right -0.2 also becomes 1.0.
            if (Right < 0.0 || Right > 1.0)
                Right = 1.0;
            if (Top < 0.0 || Top > 1.0)
                Top = 0.0;
            if (Bottom < 0.0 || Bottom > 1.0)
                Bottom = 1.0;
            // Range reset runs first, then the base swap; Left 0.8, Right 0.3 comes out as Left
            // 0.3, Right 0.8.
            base.CorrectParams();
        }
    }

    /// <summary>
    /// Class extending FloatRect (used in some commands only)
    /// </summary>
    public class FloatRectExt : FloatRect
    {
        /// <summary>
        /// Empty cstr (for serialization)
        /// </summary>
        public FloatRectExt() : base()
        {
        }

        /// <summary>
        /// Simple cstr.
        /// </summary>
        /// <param name="left"><seealso cref="Rectangle{T}.Left"/></param>
        /// <param name="top"><seealso cref="Rectangle{T}.Top"/></param>
        /// <param name="right"><seealso cref="Rectangle{T}.Right"/></param>
        /// <param name="bottom"><seealso cref="Rectangle{T}.Bottom"/></param>
        public FloatRectExt(double left, double top, double right, double bottom)
            : base(left, top, right, bottom)
        {
        }

        /// <summary>
        /// Alternate cstr
        /// </summary>
        /// <param name="x"><seealso cref="Rectangle{T}.X"/></param>
        /// <param name="y"><seealso cref="Rectangle{T}.Y"/></param>
        /// <param name="width"><seealso cref="Rectangle{T}.Width"/></param>
        /// <param name="height"><seealso cref="Rectangle{T}.Height"/></param>
        /// <param name="dummy">Just for distinguishing with other constructor which has the same signature</param>
        public FloatRectExt(double x, double y, double width, double height, int dummy)
            : base(x, y, width, height, dummy)
        {
        }

        /// <summary>
        /// Copy constructor
        /// </summary>
        /// <param name="other"></param>
        public FloatRectExt(FloatRectExt other)
            : base(other)
        {
        }

        /// <summary>
        /// Special version for correcting values (to be within 0...1)
        /// </summary>
        public override void CorrectParams()
        {
            // Same reset as FloatRect, then FloatRect's version runs it again with the same
            // result.
            if (Left < 0.0 || Left > 1.0)
                Left = 0.0;
            if (Right < 0.0 || Right > 1.0)
                Right = 1.0;
            if (Top < 0.0 || Top > 1.0)
                Top = 0.0;
            if (Bottom < 0.0 || Bottom > 1.0)
                Bottom = 1.0;
            // Calls FloatRect's override, which resets again and then swaps.
            base.CorrectParams();
        }
    }

    /// <summary>
    /// Class that provides floats operations.
    /// </summary>
    public class FloatOperators : IOperators<double>
    {
        /// <summary>
        /// Addition
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>Added values.</returns>
        public double Add(double first, double second)
        {
            // Plain double arithmetic; NaN and infinities pass through unchecked.
            return first + second;
        }

        /// <summary>
        /// Subtraction.
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>Subtracted values.</returns>
        public double Sub(double first, double second)
        {
            return first - second;
        }

        /// <summary>
        /// Greater method.
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>True - in case first value is greater than second</returns>
        public bool Greater(double first, double second)
        {
            // Any comparison with NaN is false, so CorrectParams never swaps NaN edges.
            return first > second;
        }

        /// <summary>
        /// Lower method.
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>True - in case first value is smaller than second.</returns>
        public bool Lower(double first, double second)
        {
            return first < second;
        }
    }
}
