namespace Matrox.PowerDesk.UI
{
	using System.Drawing;

	/// <summary>
	/// Implemented by each sub-panel. It supplies the title, image and fallback text used by the
	/// sub-panel selector.
	/// </summary>
	public interface ControlSubPanel 
	{
		/// <summary>
		/// The title of the sub panel.
		/// </summary>
		string TitleText {get;}
		
		/// <summary>
		/// The image to display when sub panel selection button is not pressed.
		/// </summary>
		Image DefaultImage {get;}
		
		/// <summary>
		/// The text to display when no output is selected.
		/// </summary>
		string DefaultText {get;}
	}

}
