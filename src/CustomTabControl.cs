/*
 * Tab control that paints its own tab captions and lets mnemonics in page titles pick pages. The
 * constructor sets owner drawing so OnDrawItem runs for each tab. OnDrawItem shows the ampersand
 * underline that ProcessMnemonic matches on, rotates text for side tabs and colours it by state.
 * curtab and offsetItem are public slots that another control reads and writes.
 */
using System;
using System.ComponentModel;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WindowsApplication1;

public class CustomTabControl : TabControl
{
	private IContainer components;

	// The page shown before the latest change of selection; UCtabcontrol keeps it.
	public int curtab;

	// Width of the panel that UCtabcontrol keeps over the tab strip in Advanced mode.
	public int offsetItem;

	private const int selfoc = 17;

	private const int sel = 1;

	private const int notsf = -50;

	public CustomTabControl()
	{
		InitializeComponent();
		// Without owner drawing, OnDrawItem is never called and the default captions appear
		// instead.
		DrawMode = TabDrawMode.OwnerDrawFixed;
	}

	protected override void Dispose(bool disposing)
	{
		if (disposing)
		{
			if (components != null)
			{
				components.Dispose();
			}
		}
		base.Dispose(disposing);
	}

	[DebuggerStepThrough]
	private void InitializeComponent()
	{
		components = new Container();
	}

	/// <summary>
	/// Selects and focuses the first page whose caption marks charCode as its mnemonic and reports
	/// the key as handled. Otherwise it returns false without trying the base handling.
	/// </summary>
	protected override bool ProcessMnemonic(char charCode)
	{
		foreach (TabPage tabPage in TabPages)
		{
			if (Control.IsMnemonic(charCode, tabPage.Text))
			{
				SelectedTab = tabPage;
				Focus();
				return true;
			}
		}
		return false;
	}

	protected override void OnDrawItem(DrawItemEventArgs e)
	{
		base.OnDrawItem(e);
		Graphics graphics = e.Graphics;
		// TabAlignment runs Top, Bottom, Left, Right, so any value past Bottom is a side strip.
		bool vertical = Alignment > TabAlignment.Bottom;
		int offset = 1;
		// Selected tabs draw their text one pixel higher and other tabs one pixel lower.
		if ((e.State & DrawItemState.Selected) == DrawItemState.Selected)
		{
			offset = -1;
		}
		StringFormat stringFormat = new StringFormat(StringFormatFlags.NoWrap | StringFormatFlags.NoClip);
		stringFormat.HotkeyPrefix = System.Drawing.Text.HotkeyPrefix.Show;
		stringFormat.Alignment = StringAlignment.Center;
		stringFormat.LineAlignment = StringAlignment.Center;
		Rectangle bounds = e.Bounds;
		RectangleF layoutRectangle;
		if (vertical)
		{
			// Side tabs are drawn rotated 270 degrees about the tab corner, so the layout box
			// swaps width and height to hold the text in rotated space.
			checked
			{
				using Matrix transform = new Matrix();
				transform.Translate(0f, bounds.Height - TabPages[0].Top);
				transform.RotateAt(270f, new PointF(bounds.X, bounds.Y));
				graphics.Transform = transform;
				layoutRectangle = new RectangleF(bounds.Left - TabPages[0].Top, bounds.Top + offset, bounds.Height, bounds.Width);
			}
		}
		else
		{
			layoutRectangle = new RectangleF(bounds.X, checked(bounds.Y + offset), bounds.Width, bounds.Height);
		}
		// -50 clears Selected, Focus and Default. The rest must then be exactly Disabled or
		// exactly HotLight, so a tab in any other state keeps MenuText.
		int state = (int)e.State & notsf;
		Color color;
		if (state == (int)DrawItemState.Disabled)
		{
			color = SystemColors.GrayText;
		}
		else if (state == (int)DrawItemState.HotLight)
		{
			color = SystemColors.HotTrack;
		}
		else
		{
			color = SystemColors.MenuText;
		}
		using Brush brush = new SolidBrush(color);
		graphics.DrawString(TabPages[e.Index].Text, Font, brush, layoutRectangle, stringFormat);
		if (vertical)
		{
			// Undoing the rotation keeps the focus rectangle and later painting in normal
			// coordinates.
			graphics.ResetTransform();
		}
		if ((e.State & (DrawItemState.Focus | DrawItemState.Selected)) == (DrawItemState.Focus | DrawItemState.Selected))
		{
			ControlPaint.DrawFocusRectangle(graphics, Rectangle.Inflate(e.Bounds, -1, -1));
		}
		stringFormat.Dispose();
	}
}
