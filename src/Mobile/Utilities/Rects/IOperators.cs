namespace VideoOS.Platform.Mobile.Utilities.Rects
{
    /// <summary>
    /// The arithmetic that Rectangle{T} needs on its coordinate type.
    /// </summary>
    /// <typeparam name="T">The coordinate type</typeparam>
    public interface IOperators<T>
    {
        /// <summary>Returns first + second.</summary>
        T Add(T first, T second);

        /// <summary>Returns first - second.</summary>
        T Sub(T first, T second);

        /// <summary>Returns true when first is greater than second.</summary>
        bool Greater(T first, T second);
    }
}
