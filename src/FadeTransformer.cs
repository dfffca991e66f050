/*
 * Sets each ViewPager page's alpha from its offset, so pages fade as they move away from the
 * centre.
 */
using System;
using Android.Support.V4.View;
using Android.Views;

namespace fentator
{
    public class FadeTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        private float MinAlpha = 0.3f;

        public void TransformPage(View view, float position)
        {
            if (position == 1f)
            {
                view.Alpha = 0f;
                return;
            }
            float num = 1f - Math.Abs(position);
            // Maps the offset linearly onto MinAlpha..1, so position 0.5 gives 0.3 + 0.7 * 0.5 =
            // 0.65.
            float alpha = MinAlpha + (1f - MinAlpha) * num;
            view.Alpha = alpha;
        }
    }
}
