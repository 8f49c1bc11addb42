/*
 * A user control with a list of numbers and a second list of presets that select all, greater than
 * 4, less than 5, odd, even or none of the numbers. Each preset pick resets itself. Changes to the
 * number list raise SelectionItemsChanged, and GetSelectedItems reads the chosen values as sorted
 * strings.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace lanroNo.Controls
{
	using System;
	using System.Collections.Generic;
	using System.Windows;
	using System.Windows.Controls;

	public partial class LocationNumNumb : UserControl
	{
		public event RoutedEventHandler SelectionItemsChanged;

		public LocationNumNumb()
		{
			InitializeComponent();
		}

		/// <summary>
		/// Write-only: callers can set the label but cannot read it back.
		/// </summary>
		public string Text
		{
			set { TB_Text.Text = value; }
		}

		private void ListBox_SelectionChanged(object sender, SelectionChangedEventArgs e)
		{
			ListBox listBox = (ListBox)sender;

			// Setting SelectedIndex to -1 at the end re-raises this handler, and this guard ends
			// that second call.
			if (listBox.SelectedIndex < 0)
			{
				return;
			}

			int index = listBox.SelectedIndex;

			switch (index)
			{
				case 0:
					LB_From.SelectAll();
					break;

				case 1:
					foreach (ListBoxItem lit in LB_From.Items)
					{
						// Each item's content must parse as Int16, or Convert throws. For example,
						// "7" is selected and "3" is not.
						lit.IsSelected = (Convert.ToInt16(lit.Content.ToString()) > 4);
					}
					break;

				case 2:
					foreach (ListBoxItem lit in LB_From.Items)
					{
						lit.IsSelected = (Convert.ToInt16(lit.Content.ToString()) < 5);
					}
					break;

				case 3:
					foreach (ListBoxItem lit in LB_From.Items)
					{
						lit.IsSelected = (Convert.ToInt16(lit.Content.ToString()) % 2 != 0);
					}
					break;

				case 4:
					foreach (ListBoxItem lit in LB_From.Items)
					{
						lit.IsSelected = (Convert.ToInt16(lit.Content.ToString()) % 2 == 0);
					}
					break;

				case 5:
					LB_From.SelectedIndex = -1;
					break;
			}

			// Clearing the preset lets the same choice be picked again.
			listBox.SelectedIndex = -1;
		}

		public void SetSelectedIndex(int index)
		{
			LB_From.SelectedIndex = index;
		}

		public string[] GetSelectedItems()
		{
			List<string> result = new List<string>();

			foreach (ListBoxItem lit in LB_From.SelectedItems)
			{
				result.Add(lit.Content.ToString());
			}

			// The sort compares strings, so "10" comes before "2".
			result.Sort();

			return result.ToArray();
		}

		private void ListBox_SelectionChanged_1(object sender, SelectionChangedEventArgs e)
		{
			if (SelectionItemsChanged != null)
			{
				// Subscribers get null for both the sender and the event args.
				SelectionItemsChanged(null, null);
			}
		}
	}
}
