using Microsoft.Office.Core;

namespace Microsoft.Office.Interop.PowerPoint
{
	/// <summary>
	/// The PowerPoint application, with the members the facade calls and the events it subscribes.
	/// </summary>
	public interface Application
	{
		event EApplication_PresentationOpenEventHandler PresentationOpen;

		event EApplication_PresentationNewSlideEventHandler PresentationNewSlide;

		Presentations Presentations { get; }

		Presentation ActivePresentation { get; }

		DocumentWindow ActiveWindow { get; }

		DocumentWindows Windows { get; }

		MsoTriState Visible { get; set; }

		PpAlertLevel DisplayAlerts { get; set; }

		string Version { get; }

		string Caption { get; }

		void Activate();

		void Quit();
	}
}
