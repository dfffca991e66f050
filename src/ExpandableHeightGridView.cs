using Android.Content;
using Android.Util;
using Android.Widget;

namespace fentator
{
    /// <summary>
    /// Grid of the other-products screen; holds the Expanded flag that the screen sets.
    /// </summary>
    public class ExpandableHeightGridView : GridView
    {
        public bool Expanded { get; set; }

        public ExpandableHeightGridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
