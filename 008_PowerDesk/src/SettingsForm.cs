/*
 * Runs a dialog with an enable check box and eight numeric values in four panels, which the check
 * box enables or disables together. After loading, the form records every value as a baseline, and
 * the Apply button stays enabled only while some control differs from it. The value, Defaults and
 * Reset handlers refresh the Apply button and panel state after each change. Apply saves, reloads
 * and takes a new baseline, while OK saves and then closes. The updating flag stops the change
 * handler from reacting while panel states are being set.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

public partial class SettingsForm : Form
{
	private const decimal ValueScale = 100m;

	/// <summary>
	/// Baseline written by StoreCurrentValues and compared with the live controls in
	/// UpdateApplyButton.
	/// </summary>
	private bool savedEnabled;
	private decimal savedValue1;
	private decimal savedValue2;
	private decimal savedValue3;
	private decimal savedValue4;
	private decimal savedValue5;
	private decimal savedValue6;
	private decimal savedValue7;
	private decimal savedValue8;
	private System.Windows.Forms.Panel contentPanel;
	private System.Windows.Forms.Panel optionsPanel;
	private System.Windows.Forms.CheckBox enableCheckBox;
	private System.Windows.Forms.Panel valuesPanel1;
	private System.Windows.Forms.Label captionLabel1;
	private System.Windows.Forms.Panel valuesPanel2;
	private System.Windows.Forms.Label captionLabel2;
	private System.Windows.Forms.Label captionLabel3;
	private System.Windows.Forms.NumericUpDown valueUpDown5;
	private System.Windows.Forms.Label captionLabel4;
	private System.Windows.Forms.NumericUpDown valueUpDown6;
	private System.Windows.Forms.Panel valuesPanel3;
	private System.Windows.Forms.Label captionLabel5;
	private System.Windows.Forms.NumericUpDown valueUpDown7;
	private System.Windows.Forms.Label captionLabel6;
	private System.Windows.Forms.Panel valuesPanel4;
	private System.Windows.Forms.Label captionLabel7;
	private System.Windows.Forms.NumericUpDown valueUpDown8;
	private System.Windows.Forms.Label captionLabel8;
	private System.Windows.Forms.NumericUpDown valueUpDown4;
	private System.Windows.Forms.NumericUpDown valueUpDown3;
	private System.Windows.Forms.NumericUpDown valueUpDown2;
	private System.Windows.Forms.NumericUpDown valueUpDown1;
	private System.Windows.Forms.Label captionLabel9;
	private System.Windows.Forms.Label captionLabel10;
	private System.Windows.Forms.Label captionLabel11;
	private System.Windows.Forms.Label captionLabel12;
	private bool updating;

	private System.ComponentModel.Container components;

	/// <summary>
	/// Clean up any resources being used.
	/// </summary>
	protected override void Dispose( bool disposing )
	{
		if( disposing && components != null )
		{
			components.Dispose();
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// Center the dialog in the work area and load its values.
	/// </summary>
	private void OnLoad(object sender, System.EventArgs e)
	{
		// Centers the form in the owner page's work area. For a work area at X 0 that is 1280 wide
		// and a form 400 wide, x is 0 + (1280 - 400) / 2 = 440. A form larger than the work area
		// is placed left of or above it.
		int x = ((DesktopManagementPage)ownerPage).WorkArea.X + (((DesktopManagementPage)ownerPage).WorkArea.Width - this.Size.Width) / 2;
		int y = ((DesktopManagementPage)ownerPage).WorkArea.Y + (((DesktopManagementPage)ownerPage).WorkArea.Height - this.Size.Height) / 2;
		this.Location = new Point( x, y );
		this.LocalizeText();
		this.LoadSettings();
		this.UpdatePanelsEnabled();
		// The baseline is taken after loading so that Apply starts disabled.
		this.StoreCurrentValues();
		this.UpdateApplyButton();
	}

	/// <summary>
	/// Enable the value panels according to the check box.
	/// </summary>
	private void UpdatePanelsEnabled()
	{
		updating = true;
		try {
			valuesPanel1.Enabled = enableCheckBox.Checked;
			valuesPanel2.Enabled = enableCheckBox.Checked;
			valuesPanel3.Enabled = enableCheckBox.Checked;
			valuesPanel4.Enabled = enableCheckBox.Checked;
		}
		catch (ComponentException exception) {
			ErrorLogger.LogException(exception);
		}
		catch (Exception exception) {
			ErrorLogger.LogException(exception);
			MessageBox.Show(this, StringResources.Resources.GetString("Message.Text.Error"), StringResources.Resources.GetString("Message.Caption.Error"), MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
		updating = false;
	}

	/// <summary>
	/// The apply button is enabled only when a value differs from the stored one.
	/// </summary>
	private void UpdateApplyButton()
	{
		// A single difference, the check box included, enables Apply. The values are compared as
		// exact decimals.
		applyButton.Enabled = savedEnabled != enableCheckBox.Checked
			|| savedValue1 != valueUpDown1.Value
			|| savedValue2 != valueUpDown2.Value
			|| savedValue3 != valueUpDown3.Value
			|| savedValue4 != valueUpDown4.Value
			|| savedValue5 != valueUpDown5.Value
			|| savedValue6 != valueUpDown6.Value
			|| savedValue7 != valueUpDown7.Value
			|| savedValue8 != valueUpDown8.Value;
	}

	private void StoreCurrentValues()
	{
		savedEnabled = enableCheckBox.Checked;
		savedValue1 = valueUpDown1.Value;
		savedValue2 = valueUpDown2.Value;
		savedValue3 = valueUpDown3.Value;
		savedValue4 = valueUpDown4.Value;
		savedValue5 = valueUpDown5.Value;
		savedValue6 = valueUpDown6.Value;
		savedValue7 = valueUpDown7.Value;
		savedValue8 = valueUpDown8.Value;
	}

	/// <summary>
	/// Rounds to the nearest multiple of step. For 0.37 with step 0.05, the quotient 7.4 rounds to
	/// 7, giving 0.35. Decimal Math.Round sends halves to even, so 7.5 becomes 8 but 6.5 becomes 6.
	/// A zero step throws.
	/// </summary>
	private decimal RoundToStep(decimal value, decimal step)
	{
		return Math.Round(value / step) * step;
	}

	private void OnValueChanged(object sender, System.EventArgs e)
	{
		// Skipped while UpdatePanelsEnabled runs, so toggling panels does not feed back into this
		// handler.
		if (!updating) {
			this.UpdateApplyButton();
			this.UpdatePanelsEnabled();
		}
	}

	private void OnDefaultsClick(object sender, System.EventArgs e)
	{
		this.SetDefaults();
		this.UpdateApplyButton();
		this.UpdatePanelsEnabled();
	}

	private void OnResetClick(object sender, System.EventArgs e)
	{
		UndoChanges();
		this.UpdateApplyButton();
		this.UpdatePanelsEnabled();
	}

	private void OnOkClick(object sender, System.EventArgs e)
	{
		this.SaveSettings();
		this.Close();
	}

	private void OnCancelClick(object sender, System.EventArgs e)
	{
		this.Close();
	}

	private void OnApplyClick(object sender, System.EventArgs e)
	{
		this.SaveSettings();
		// Reloading after the save shows the values as stored, and the new baseline then disables
		// Apply.
		this.LoadSettings();
		this.UpdatePanelsEnabled();
		this.StoreCurrentValues();
		this.UpdateApplyButton();
	}
}
