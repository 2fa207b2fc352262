 /*
  * Converts slide dimensions from English Metric Units to points when constructed, and compares
  * sizes by value.
  */
 namespace Melrotra.Solution.PowerPoint.Controller.Themes
{
	public class SlideSize
	{
		/// <summary>
		/// 1/12700, since a point is 12700 EMU. A height of 6858000 EMU becomes about 540 points,
		/// and float rounding makes results approximate.
		/// </summary>
		private const float ConversionFactorForEnglishMetricUnitToPoints = 7.874016e-05f;

		public SlideSize(int heightInEnglishMetricUnit, int widthInEnglishMetricUnit)
		{
			this.HeightInPoints = heightInEnglishMetricUnit * ConversionFactorForEnglishMetricUnitToPoints;
			this.WidthInPoints = widthInEnglishMetricUnit * ConversionFactorForEnglishMetricUnitToPoints;
		}

		/// <summary>
		/// Returns a new zero-sized instance on each call. Value equality still makes two Empty
		/// results equal.
		/// </summary>
		public static SlideSize Empty
		{
			get { return new SlideSize(0, 0); }
		}

		public virtual float HeightInPoints { get; private set; }
		public virtual float WidthInPoints { get; private set; }

		public override bool Equals(object obj)
		{
			if (ReferenceEquals(null, obj))
			{
				return false;
			}

			if (ReferenceEquals(this, obj))
			{
				return true;
			}

			// The exact type check means a subclass instance never equals a base SlideSize, even
			// with matching sizes.
			return obj.GetType() == GetType() && Equals((SlideSize)obj);
		}

		/// <summary>
		/// Hashes the same two fields that Equals compares, so equal sizes give equal hashes in
		/// dictionaries.
		/// </summary>
		public override int GetHashCode()
		{
			unchecked
			{
				return (HeightInPoints.GetHashCode() * 397) ^ WidthInPoints.GetHashCode();
			}
		}

		protected bool Equals(SlideSize other)
		{
			return HeightInPoints.Equals(other.HeightInPoints) && WidthInPoints.Equals(other.WidthInPoints);
		}
	}
}
