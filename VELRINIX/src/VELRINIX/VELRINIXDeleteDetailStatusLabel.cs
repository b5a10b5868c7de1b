/*
 * Adds only a disposal step: on explicit disposal it runs its own empty detail release, then
 * always hands off to the base label's disposal.
 */
namespace VELRINIX
{
	public class VELRINIXDeleteDetailStatusLabel : VELRINIXDeleteStatusLabel
	{
		public VELRINIXDeleteDetailStatusLabel(int width, int height) : base(width, height)
		{
		}

		private void ReleaseDetailControls()
		{
		}

		[System.Runtime.ExceptionServices.HandleProcessCorruptedStateExceptions]
		protected override void Dispose([System.Runtime.InteropServices.MarshalAs(System.Runtime.InteropServices.UnmanagedType.U1)] bool disposing)
		{
			if (disposing) {
				// The finally ensures base disposal still runs if the detail release throws.
				try {
					ReleaseDetailControls();
				} finally {
					base.Dispose(disposing);
				}
			} else {
				base.Dispose(disposing);
			}
		}
	}
}
