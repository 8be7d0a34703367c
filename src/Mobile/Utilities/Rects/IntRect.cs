namespace VideoOS.Platform.Mobile.Utilities.Rects
{
    /// <summary>
    /// Class for ints rect - concrete implementation from Rectangle template.
    /// </summary>
    public class IntRect : Rectangle<int>
    {
        /// <summary>
        /// Empty cstr
        /// </summary>
        public IntRect() : base(new IntOperators())
        {
        }

        /// <summary>
        /// Simple cstr, needed for serialization
        /// </summary>
        /// <param name="left"><seealso cref="Rectangle{T}.Left"/></param>
        /// <param name="top"><seealso cref="Rectangle{T}.Top"/></param>
        /// <param name="right"><seealso cref="Rectangle{T}.Right"/></param>
        /// <param name="bottom"><seealso cref="Rectangle{T}.Bottom"/></param>
        public IntRect(int left, int top, int right, int bottom) : base(new IntOperators(), left, top, right, bottom)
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
        public IntRect(int x, int y, int width, int height, int dummy)
            : base(new IntOperators(), x, y, width, height, dummy)
        {
        }
    }

    /// <summary>
    /// Class that provides ints operations.
    /// </summary>
    public class IntOperators : IOperators<int>
    {
        /// <summary>
        /// Addition
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>Added values.</returns>
        public int Add(int first, int second)
        {
            // Unchecked int arithmetic: overflow wraps silently.
            return first + second;
        }

        /// <summary>
        /// Subtraction.
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>Subtracted values.</returns>
        public int Sub(int first, int second)
        {
            // Wraps on overflow, so a very wide rectangle can report a negative width.
            return first - second;
        }

        /// <summary>
        /// Greater method.
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>True - in case first value is greater than second</returns>
        public bool Greater(int first, int second)
        {
            // Strict greater-than keeps equal edges unswapped.
            return first > second;
        }

        /// <summary>
        /// Lower method.
        /// </summary>
        /// <param name="first">First value.</param>
        /// <param name="second">Second value.</param>
        /// <returns>True - in case first value is smaller than second.</returns>
        public bool Lower(int first, int second)
        {
            return first < second;
        }
    }
}
