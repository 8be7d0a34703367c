using System;
using System.Drawing;

namespace VideoOS.Platform.Client
{
    /// <summary>
    /// Base class for view layouts.
    /// </summary>
    public abstract class ViewLayout
    {
        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="name"></param>
        /// <param name="layoutArray"></param>
        public ViewLayout(string name, Rectangle[] layoutArray)
        {
        }

        /// <summary>
        /// Constructor.
        /// </summary>
        public ViewLayout()
        {
        }

        /// <summary>
        /// Subclasses hold the layout data; the base constructors store nothing, including the name
        /// and rectangles given to the two-argument constructor.
        /// </summary>
        public abstract Image Icon { get; set; }

        public abstract Rectangle[] Rectangles { get; set; }
        public abstract Guid Id { get; set; }
        public abstract string DisplayName { get; set; }
    }
}
