/*
 * Small helpers for the deep-clean screen run on its UI thread. Two show or hide the found-item
 * label, and one advances the progress indicator by a single step, marshalled through Invoke when
 * a worker calls it. One fills the detail list from the single selected scanner row. The label and
 * progress helpers do nothing once the control has no handle or is disposed.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using BrightIdeasSoftware;
using ComponentFactory.Krypton.Toolkit;
using DuplicateScan;
using Microsoft.Win32;

namespace BRIVOTO
{
	public sealed partial class DeepCleaner : UserControl
	{
		private void ShowLoadingLabel()
		{
			if (FoundItemLabel != null && IsHandleCreated && !IsDisposed)
			{
				FoundItemLabel.Visible = true;
			}
		}

		private void IncrementProgressOnUi()
		{
			// Invoke blocks the calling thread until IncrementProgress has run on the UI thread,
			// so increments from one worker land one at a time, in call order.
			base.Invoke(new Action(this.IncrementProgress));
		}

		private void IncrementProgress()
		{
			if (ProgressHelper != null && IsHandleCreated && !IsDisposed)
			{
				this.ProgressHelper.SetValue(this.ProgressHelper.GetValue() + 1);
			}
		}

		private void HideLoadingLabel()
		{
			if (FoundItemLabel != null && IsHandleCreated && !IsDisposed)
			{
				FoundItemLabel.Visible = false;
			}
		}

		private void UpdateDetailView()
		{
			this.DetailList.Items.Clear();
			ListView.SelectedListViewItemCollection selectedItems = this.ResultList.SelectedItems;
			bool flag = selectedItems.Count != 1;
			if (!flag)
			{
				Scanner scanner = ((OLVListItem)selectedItems[0]).RowObject as Scanner;
				bool flag2 = scanner == null;
				if (!flag2)
				{
					// A scanner that found neither bytes nor entries leaves the detail list empty
					// after the Clear above.
					bool flag3 = scanner.Size == 0L && scanner.Count == 0;
					if (!flag3)
					{
						// Content scanners, such as the Firefox saved-password item, are shown by
						// count, so exactly one of the size and count columns stays visible.
						bool content = scanner.Content;
						if (content)
						{
							this.sizeColumn.IsVisible = false;
							this.sizeColumn.Width = 0;
							this.sizeColumn.MaximumWidth = 0;
							this.CountColumn.IsVisible = true;
							this.CountColumn.Width = 100;
							this.CountColumn.MaximumWidth = 300;
						}
						else
						{
							this.sizeColumn.IsVisible = true;
							this.sizeColumn.Width = 100;
							this.sizeColumn.MaximumWidth = 300;
							this.CountColumn.IsVisible = false;
							this.CountColumn.Width = 0;
							this.CountColumn.MaximumWidth = 0;
						}
						this.DetailList.AddObjects(scanner.Items);
						// The 305 and 95 pixel widths apply only when vertical scrolling is
						// enabled and more than 10 rows were added.
						bool flag4 = this.VerticalScroll.Enabled && this.DetailList.Items.Count > 10;
						if (flag4)
						{
							this.nameColumn.Width = 305;
							bool isVisible = this.sizeColumn.IsVisible;
							if (isVisible)
							{
								this.sizeColumn.Width = 95;
							}
						}
					}
				}
			}
		}

		public delegate void AdvanceProgressCallback(object sender, float progress);

		public delegate void FileFoundHandler(object sender, FoundEventArgs e);
	}
}
