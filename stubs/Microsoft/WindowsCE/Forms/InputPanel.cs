// Stand-in for the handheld's soft keyboard (Microsoft.WindowsCE.Forms.InputPanel). The keyboard is
// a device that a desktop does not have: this keeps only its state, Enabled, and raises
// EnabledChanged when that state changes.
using System;

namespace Microsoft.WindowsCE.Forms
{
	public class InputPanel
	{
		private bool FEnabled;

		public event EventHandler EnabledChanged;

		/// <summary>True while the keyboard is shown.</summary>
		public bool Enabled
		{
			get { return FEnabled; }
			set
			{
				if (FEnabled == value)
					return;
				FEnabled = value;
				if (EnabledChanged != null)
					EnabledChanged(this, EventArgs.Empty);
			}
		}
	}
}
