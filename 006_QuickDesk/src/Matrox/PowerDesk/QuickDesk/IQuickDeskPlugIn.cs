/*
 * Contracts for tray-menu plugins: each plugin supplies a caption and a tree of items that report
 * their state and run Activate, plus icon visibility.
 */
namespace Matrox.PowerDesk.QuickDesk
{
	using System.Drawing;

	public interface IQuickDeskPlugIn
	{
		IQuickDeskItem[] Items { get; }
		string Caption { get; }
	}

	public interface IQuickDeskItem
	{
		string Name			{ get; }
		string Description	{ get; }
		bool Enabled		{ get; }
		bool Checked		{ get; set; }
		Icon Icon			{ get; }
		IQuickDeskItem[] SubItems { get; }
		void Activate();
	}

	public interface IQuickDeskIcon
	{
		bool Visible { get; set; }
	}
}
