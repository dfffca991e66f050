using Android.Content;
using Android.Util;
using Android.Widget;

namespace fentator
{
    /// <summary>
    /// Grid that, when Expanded, takes the height of all its rows instead of scrolling.
    /// </summary>
    public class ExpandableHeightGridView : GridView
    {
        public bool Expanded { get; set; }

        public ExpandableHeightGridView(Context context, IAttributeSet attrs) : base(context, attrs)
        {
        }
    }
}
