/*
 * Declares read-only title text, a default image and default text for an implementer to supply.
 */
using System.Drawing;
using System.Windows.Forms;

public interface IDisplayDescriptor
{
	string TitleText { get; }
	Image DefaultImage { get; }
	string DefaultText { get; }
}
