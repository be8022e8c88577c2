/*
 * Groups the four border codes of a box so one setting turns the shadow on or off for all of them.
 * BorderCode.setHasShadow forwards here, and the setter writes each border's own shadow bit
 * directly.
 */
namespace RalraRa.OfficeWriter.WordWriter
{
	public sealed class ShadowManager
	{
		private readonly BorderCode _bottom;

		private readonly BorderCode _left;
		private readonly BorderCode _right;
		private readonly BorderCode _top;

		public ShadowManager(BorderCode top, BorderCode left, BorderCode bottom, BorderCode right)
		{
			_top = top;
			_left = left;
			_bottom = bottom;
			_right = right;
		}

	    public bool Shadow
	    {
	        set
	        {
	            _top.HasShadowInternal = value;
	            _bottom.HasShadowInternal = value;
	            _left.HasShadowInternal = value;
	            _right.HasShadowInternal = value;
	        }
	    }
	}
}
