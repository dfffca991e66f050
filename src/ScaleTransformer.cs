/*
 * Shrinks ViewPager pages as they leave the centre and shifts them sideways toward it. Pages more
 * than one position to the left are hidden.
 */
using System;
using Android.Support.V4.View;
using Android.Views;

namespace fentator
{
    public class ScaleTransformer : Java.Lang.Object, ViewPager.IPageTransformer
    {
        float MinScale = 0.5f;

        public void TransformPage(View view, float position)
        {
            if (position < -1f)
            {
                view.Alpha = 0f;
            }
            else
            {
                view.Alpha = 1f;
                // Scale drops linearly to MinScale at one page away, so position 0.5 gives 1 - 0.5
                // * 0.5 = 0.75.
                float num = 1f - Math.Abs(position) * (1f - MinScale);
                view.ScaleX = num;
                view.ScaleY = num;
                float num2 = (float)view.Width * (1f - num) / 2f;
                // Left-hand pages move right and right-hand pages move left, by half the width
                // lost to scaling.
                if (position < 0f)
                {
                    view.TranslationX = num2 / 2f;
                    return;
                }
                view.TranslationX = -num2 / 2f;
            }
        }
    }
}
