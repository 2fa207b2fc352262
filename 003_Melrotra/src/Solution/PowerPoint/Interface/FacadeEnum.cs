/*
 * Holds a slide-layout enumeration with explicit numeric values and a generic helper that converts
 * a value of one enum type into another enum type by its underlying number. Because conversion
 * goes by number, the names on the two sides may differ without affecting the result.
 */
using System;

namespace Melrotra.Solution.PowerPoint.Interface
{
  public static class FacadeEnum
  {
    public enum PpSlideLayout
    {
      ppLayoutBlank = 12,
      ppLayoutChart = 8,
      ppLayoutChartAndText = 6,
      ppLayoutClipartAndText = 10,
      ppLayoutClipArtAndVerticalText = 26,
      ppLayoutComparison = 34,
      ppLayoutContentWithCaption = 35,
      ppLayoutCustom = 32,
      ppLayoutFourObjects = 24,
      ppLayoutLargeObject = 15,
      ppLayoutMediaClipAndText = 18,
      ppLayoutMixed = -2,
      ppLayoutObject = 16,
      ppLayoutObjectAndText = 14,
      ppLayoutObjectAndTwoObjects = 30,
      ppLayoutObjectOverText = 19,
      ppLayoutOrgchart = 7,
      ppLayoutPictureWithCaption = 36,
      ppLayoutSectionHeader = 33,
      ppLayoutTable = 4,
      ppLayoutText = 2,
      ppLayoutTextAndChart = 5,
      ppLayoutTextAndClipart = 9,
      ppLayoutTextAndMediaClip = 17,
      ppLayoutTextAndObject = 13,
      ppLayoutTextAndTwoObjects = 21,
      ppLayoutTextOverObject = 20,
      ppLayoutTitle = 1,
      ppLayoutTitleOnly = 11,
      ppLayoutTwoColumnText = 3,
      ppLayoutTwoObjects = 29,
      ppLayoutTwoObjectsAndObject = 31,
      ppLayoutTwoObjectsAndText = 22,
      ppLayoutTwoObjectsOverText = 23,
      ppLayoutVerticalText = 25,
      ppLayoutVerticalTitleAndText = 27,
      ppLayoutVerticalTitleAndTextOverChart = 28
    }

    /// <summary>
    /// Converts by number, not by name: if T is PpSlideLayout and the U value's number is 12, the
    /// result is ppLayoutBlank. Only U is checked here; Enum.ToObject throws if T is not an enum,
    /// and it returns an unnamed T value if no member has that number.
    /// </summary>
    public static T EnumToEnum<T, U>(U enumArg)
    {
      if ((typeof(U).IsEnum) == false)
      {
        throw new System.ArgumentException("Passed type is not an enum.");
      }
      return (T)System.Enum.ToObject(typeof(T), enumArg);
    }
  }
}
