namespace VideoOS.Platform.Mobile.Utilities.Rects
{
    /// <summary>
    /// Rectangle template class.
    /// </summary>
    /// <typeparam name="T">Type of coordinates.</typeparam>
    public class Rectangle<T>
    {
        /// <summary>
        /// Supplies the arithmetic that generics cannot express directly for T.
        /// </summary>
        private readonly IOperators<T> _operators;

        /// <summary>
        /// Left X coordinate.
        /// </summary>
        public T Left { get; set; }

        /// <summary>
        /// Top Y coordinate.
        /// </summary>
        public T Top { get; set; }

        /// <summary>
        /// Right X coordinate.
        /// </summary>
        public T Right { get; set; }

        /// <summary>
        /// Bottom Y coordinate.
        /// </summary>
        public T Bottom { get; set; }

        /// <summary>
        /// Alternate name for Left
        /// </summary>
        public T X { get { return Left; } set { Left = value; } }

        /// <summary>
        /// Alternate name for Top
        /// </summary>
        public T Y { get { return Top; } set { Top = value; } }

        /// <summary>
        /// Width accessor
        /// </summary>
        public T Width
        {
            // Width is derived from edges; for ints Right minus Left can overflow without an
            // exception.
            get { return _operators.Sub(Right, Left); }
            // Setting width moves Right and keeps Left, so set X before Width or the width
            // changes.
            set { Right = _operators.Add(Left, value); }
        }

        /// <summary>
        /// Height accessor
        /// </summary>
        public T Height
        {
            get { return _operators.Sub(Bottom, Top); }
            set { Bottom = _operators.Add(Top, value); }
        }

        /// <summary>
        /// Empty constructor.
        /// </summary>
        public Rectangle(IOperators<T> operators)
        {
            _operators = operators;
            // All-default edges give a zero-size rectangle at the origin; CorrectParams is not run
            // here.
            Left = Top = Right = Bottom = default(T);
        }

        /// <summary>
        /// Constructor of rectangle based on XY
        /// </summary>
        /// <param name="operators">Mathematical operators.</param>
        /// <param name="left">Left value.</param>
        /// <param name="top">Top value.</param>
        /// <param name="right">Right value.</param>
        /// <param name="bottom">Bottom value.</param>
        public Rectangle(IOperators<T> operators, T left, T top, T right, T bottom)
        {
            _operators = operators;
            Left = left;
            Right = right;
            Top = top;
            Bottom = bottom;

            // Swaps reversed edges, so Left greater than Right comes out reordered, not rejected.
            // Example: left 5, right 2 becomes left 2, right 5.
            CorrectParams();
        }

        /// <summary>
        /// Constructor taking rectangle data based on XY + WH
        /// </summary>
        /// <param name="operators">Mathematical operators.</param>
        /// <param name="x">X value of left top corner.</param>
        /// <param name="y">Y value of left top corner.</param>
        /// <param name="width">Width of rectangle.</param>
        /// <param name="height">Width of rectangle.</param>
        /// <param name="dummy">Additional parameter for distinction between constructors.</param>
        public Rectangle(IOperators<T> operators, T x, T y, T width, T height, int dummy)
        {
            _operators = operators;
            Left = x;
            Top = y;
            // Left and Top must be assigned before Width and Height, because those setters compute
            // Right and Bottom from them.
            Width = width;
            Height = height;

            // A negative width or height becomes positive after the swap, with the origin moved to
            // the other corner.
            CorrectParams();
        }

        /// <summary>
        /// Copy constructor.
        /// </summary>
        /// <param name="other">Other rectangle.</param>
        public Rectangle(Rectangle<T> other)
        {
            _operators = other._operators;
            Left = other.Left;
            Right = other.Right;
            Top = other.Top;
            // Copies the stored edges without re-running CorrectParams, so the copy keeps the
            // source exactly.
            Bottom = other.Bottom;
        }

        /// <summary>
        /// Moves rectangle by horizontal offset
        /// </summary>
        /// <param name="offset">Offset</param>
        public void MoveX(T offset)
        {
            Left = _operators.Add(Left, offset);
            Right = _operators.Add(Right, offset);
        }

        /// <summary>
        /// Moves rectangle by vertical offset
        /// </summary>
        /// <param name="offset">Offset</param>
        public void MoveY(T offset)
        {
            Top = _operators.Add(Top, offset);
            Bottom = _operators.Add(Bottom, offset);
        }

        /// <summary>
        /// Correct top,left,right,bottom parameters so they will point in corresponding direction.
        /// </summary>
        public virtual void CorrectParams()
        {
            // Greater, not greater-or-equal, so equal edges stay as they are.
            if (_operators.Greater(Left, Right))
            {
                T tmp = Left;
                Left = Right;
                Right = tmp;
            }
            if (_operators.Greater(Top, Bottom))
            {
                T tmp = Top;
                Top = Bottom;
                Bottom = tmp;
            }
        }
    }
}
