/*
 * Holds the keyboard and menu event handlers for the editor form: one key filter for edit boxes,
 * and four link click handlers that each open their matching menu.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Countriess;
using MetroFramework;
using MetroFramework.Controls;
using MetroFramework.Forms;
using MetroFramework.Components;
using Microsoft.Win32;
using Microsoft.VisualBasic;

namespace PES_2017_Player_Editor
{
	public partial class Form1 : MetroForm
	{
		private void OnEditKeyPress(object sender, KeyPressEventArgs e)
		{
			// Uppercasing comes first so that lowercase accented letters also reach the mappings
			// below. char.ToUpper follows the current culture.
			e.KeyChar = char.ToUpper(e.KeyChar);
			// Digits are marked handled so they never reach the box, while other keys pass
			// through.
			if (e.KeyChar < '0' || e.KeyChar > '9')
			{
				e.Handled = false;
			}
			else
			{
				e.Handled = true;
			}
			// The listed accented capitals are swapped for plain ASCII letters, so typing 'ç' ends
			// up as 'C'.
			if (e.KeyChar == 'İ')
			{
				e.KeyChar = 'I';
			}
			else if (e.KeyChar == 'Ç')
			{
				e.KeyChar = 'C';
			}
			else if (e.KeyChar == 'Ş')
			{
				e.KeyChar = 'S';
			}
			else if (e.KeyChar == 'Ü')
			{
				e.KeyChar = 'U';
			}
			else if (e.KeyChar == 'Ö')
			{
				e.KeyChar = 'O';
			}
			else if (e.KeyChar == 'Ğ')
			{
				e.KeyChar = 'G';
			}
			else if (e.KeyChar == 'Ý')
			{
				e.KeyChar = 'Y';
			}
		}

		private void OnIdleEvent(object sender, EventArgs e)
		{
		}

		private void OnLinkOneClick(object sender, EventArgs e)
		{
			// Passes the link's top-left corner in screen coordinates, so the menu's position
			// follows the link wherever the form sits.
			Methods.CmoObjShow(LinkOneMenu, LinkOne, 0, LinkOne.PointToScreen(Point.Empty));
		}

		private void OnLinkTwoClick(object sender, EventArgs e)
		{
			Methods.CmoObjShow(LinkTwoMenu, LinkTwo, 0, LinkTwo.PointToScreen(Point.Empty));
		}

		private void OnLinkThreeClick(object sender, EventArgs e)
		{
			Methods.CmoObjShow(LinkThreeMenu, LinkThree, 0, LinkThree.PointToScreen(Point.Empty));
		}

		private void OnLinkFourClick(object sender, EventArgs e)
		{
			Methods.CmoObjShow(LinkFourMenu, LinkFour, 0, LinkFour.PointToScreen(Point.Empty));
		}
	}
}
