/*
 * A Windows Forms dialog that shows three service log files and the files in an "Archive"
 * subfolder of the configured log path. From it a user can move a log file into that folder under
 * a timestamped name, delete archived files, open either kind in Notepad, and sort both lists by
 * column. The constructor fixes the log file names and the archive path once. Load then creates
 * the folder if needed and fills both lists, and each action rebuilds or edits the lists after it
 * touches the disk. The column-index constants are shared by the code that fills the lists and the
 * code that sorts them.
 */
using System;
using System.Drawing;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.IO;
using MideVio.Neo.SharedLibrary;
using MideVio.Neo.SharedLibrary.Configuration;

namespace NeoTestAdminConsole
{
	/// <summary>
	/// Summary description for FrmServiceLogFileManager.
	/// </summary>
	public class FrmServiceLogFileManager : System.Windows.Forms.Form
	{
		/// <summary>
		/// Joined to the configured log path in the constructor to form the archive folder.
		/// </summary>
		private const string ARCHIVE_DIRECTORY_NAME = "Archive";
		
		#region Variables declaration

		#region Controls
		private System.Windows.Forms.ListView lvwServiceLogFiles;
		private System.Windows.Forms.ColumnHeader columnHeader1;
		private System.Windows.Forms.ColumnHeader columnHeader2;
		private System.Windows.Forms.ColumnHeader columnHeader3;
		private System.Windows.Forms.Button btnArchive;
		private System.Windows.Forms.ColumnHeader columnHeader4;
		private System.Windows.Forms.ListView lvwServiceLogFileArchives;
		private System.Windows.Forms.ColumnHeader columnHeader5;
		private System.Windows.Forms.ColumnHeader columnHeader6;
		private System.Windows.Forms.ColumnHeader columnHeader7;
		private System.Windows.Forms.Label lblLogFilesTitle;
		private System.Windows.Forms.Label lblArchivedFilesTitle;
		private System.Windows.Forms.Button btnDeleteArchiveFile;
		private System.Windows.Forms.Label lblMessage;
		private System.Windows.Forms.Button btnRefreshLists;
		private System.Windows.Forms.Label lblArchiveFolderLbl;
		private System.Windows.Forms.Label lblArchiveFolder;

		#endregion

		/// <summary>
		/// Passed straight to FileInfo in RefreshLogFileList; any name whose file does not exist
		/// gets no row.
		/// </summary>
		private string[] logFileNames;
		private ProcessorSettings ps;
		private string archiveDirectoryFullName;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// Size column index in the live list, used both to place the KB value and to choose the
		/// integer comparer on a column click; moving the column means changing this too.
		/// </summary>
		private const int LOG_FILE_LIST_INT_COLUMN = 1;
		private const int LOG_ARCHIVE_LIST_INT_COLUMN = 1;

		/// <summary>
		/// Date column index, used both to place the formatted timestamp and to choose the date
		/// comparer when sorting.
		/// </summary>
		private const int LOG_FILE_LIST_DATE_COLUMN = 2;
		private const int LOG_ARCHIVE_LIST_DATE_COLUMN = 2;
		#endregion

		public FrmServiceLogFileManager()
		{
			InitializeComponent();

			logFileNames = new string[] {
				Common.GetLogFileName(Common.ProcessorType.AbortRequestProcessor),
				Common.GetLogFileName(Common.ProcessorType.InformationRequestProcessor),
				Common.GetLogFileName(Common.ProcessorType.PlanningRequestProcessor)
			};

			ps = ProcessorConfigurationView.GetProcessorSettings();
			// Computed once, so a change to the processor settings is not seen until the form is
			// opened again.
			archiveDirectoryFullName = Path.Combine(ps.LogFilePath, ARCHIVE_DIRECTORY_NAME);
			lblArchiveFolder.Text = archiveDirectoryFullName;
		}

		#region Dispose
		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		#endregion
		#region Windows Form Designer generated code
		
		#region InitializeComponent
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
            System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(FrmServiceLogFileManager));
            this.lvwServiceLogFiles = new System.Windows.Forms.ListView();
            this.columnHeader1 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader2 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader3 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader4 = new System.Windows.Forms.ColumnHeader();
            this.btnArchive = new System.Windows.Forms.Button();
            this.lvwServiceLogFileArchives = new System.Windows.Forms.ListView();
            this.columnHeader5 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader6 = new System.Windows.Forms.ColumnHeader();
            this.columnHeader7 = new System.Windows.Forms.ColumnHeader();
            this.lblLogFilesTitle = new System.Windows.Forms.Label();
            this.lblArchivedFilesTitle = new System.Windows.Forms.Label();
            this.btnDeleteArchiveFile = new System.Windows.Forms.Button();
            this.lblMessage = new System.Windows.Forms.Label();
            this.btnRefreshLists = new System.Windows.Forms.Button();
            this.lblArchiveFolderLbl = new System.Windows.Forms.Label();
            this.lblArchiveFolder = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lvwServiceLogFiles
            // 
            this.lvwServiceLogFiles.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader1,
            this.columnHeader2,
            this.columnHeader3,
            this.columnHeader4});
            this.lvwServiceLogFiles.FullRowSelect = true;
            this.lvwServiceLogFiles.Location = new System.Drawing.Point(8, 24);
            this.lvwServiceLogFiles.MultiSelect = false;
            this.lvwServiceLogFiles.Name = "lvwServiceLogFiles";
            this.lvwServiceLogFiles.Size = new System.Drawing.Size(770, 80);
            this.lvwServiceLogFiles.TabIndex = 0;
            this.lvwServiceLogFiles.View = System.Windows.Forms.View.Details;
            this.lvwServiceLogFiles.DoubleClick += new System.EventHandler(this.lvwServiceLogFiles_DoubleClick);
            this.lvwServiceLogFiles.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwServiceLogFiles_ColumnClick);
            // 
            // columnHeader1
            // 
            this.columnHeader1.Text = "File Name";
            this.columnHeader1.Width = 200;
            // 
            // columnHeader2
            // 
            this.columnHeader2.Text = "Size (KB)";
            this.columnHeader2.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader2.Width = 67;
            // 
            // columnHeader3
            // 
            this.columnHeader3.Text = "Last Modified";
            this.columnHeader3.Width = 101;
            // 
            // columnHeader4
            // 
            this.columnHeader4.Text = "Path";
            this.columnHeader4.Width = 395;
            // 
            // btnArchive
            // 
            this.btnArchive.Image = ((System.Drawing.Image)(resources.GetObject("btnArchive.Image")));
            this.btnArchive.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnArchive.Location = new System.Drawing.Point(8, 112);
            this.btnArchive.Name = "btnArchive";
            this.btnArchive.Size = new System.Drawing.Size(128, 30);
            this.btnArchive.TabIndex = 1;
            this.btnArchive.Text = "Archive";
            this.btnArchive.Click += new System.EventHandler(this.btnArchive_Click);
            // 
            // lvwServiceLogFileArchives
            // 
            this.lvwServiceLogFileArchives.Columns.AddRange(new System.Windows.Forms.ColumnHeader[] {
            this.columnHeader5,
            this.columnHeader6,
            this.columnHeader7});
            this.lvwServiceLogFileArchives.FullRowSelect = true;
            this.lvwServiceLogFileArchives.Location = new System.Drawing.Point(8, 208);
            this.lvwServiceLogFileArchives.Name = "lvwServiceLogFileArchives";
            this.lvwServiceLogFileArchives.Size = new System.Drawing.Size(770, 176);
            this.lvwServiceLogFileArchives.TabIndex = 2;
            this.lvwServiceLogFileArchives.View = System.Windows.Forms.View.Details;
            this.lvwServiceLogFileArchives.DoubleClick += new System.EventHandler(this.lvwServiceLogFileArchives_DoubleClick);
            this.lvwServiceLogFileArchives.ColumnClick += new System.Windows.Forms.ColumnClickEventHandler(this.lvwServiceLogFileArchives_ColumnClick);
            // 
            // columnHeader5
            // 
            this.columnHeader5.Text = "File Name";
            this.columnHeader5.Width = 432;
            // 
            // columnHeader6
            // 
            this.columnHeader6.Text = "Size (KB)";
            this.columnHeader6.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            this.columnHeader6.Width = 102;
            // 
            // columnHeader7
            // 
            this.columnHeader7.Text = "Last Modified";
            this.columnHeader7.Width = 219;
            // 
            // lblLogFilesTitle
            // 
            this.lblLogFilesTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
            this.lblLogFilesTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblLogFilesTitle.Location = new System.Drawing.Point(8, 8);
            this.lblLogFilesTitle.Name = "lblLogFilesTitle";
            this.lblLogFilesTitle.Size = new System.Drawing.Size(128, 16);
            this.lblLogFilesTitle.TabIndex = 3;
            this.lblLogFilesTitle.Text = "Service Log Files";
            // 
            // lblArchivedFilesTitle
            // 
            this.lblArchivedFilesTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
            this.lblArchivedFilesTitle.ForeColor = System.Drawing.Color.Navy;
            this.lblArchivedFilesTitle.Location = new System.Drawing.Point(8, 192);
            this.lblArchivedFilesTitle.Name = "lblArchivedFilesTitle";
            this.lblArchivedFilesTitle.Size = new System.Drawing.Size(128, 16);
            this.lblArchivedFilesTitle.TabIndex = 4;
            this.lblArchivedFilesTitle.Text = "Archived Log Files";
            // 
            // btnDeleteArchiveFile
            // 
            this.btnDeleteArchiveFile.Image = ((System.Drawing.Image)(resources.GetObject("btnDeleteArchiveFile.Image")));
            this.btnDeleteArchiveFile.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnDeleteArchiveFile.Location = new System.Drawing.Point(8, 392);
            this.btnDeleteArchiveFile.Name = "btnDeleteArchiveFile";
            this.btnDeleteArchiveFile.Size = new System.Drawing.Size(128, 30);
            this.btnDeleteArchiveFile.TabIndex = 5;
            this.btnDeleteArchiveFile.Text = "Delete Archive File";
            this.btnDeleteArchiveFile.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnDeleteArchiveFile.Click += new System.EventHandler(this.btnDeleteArchiveFile_Click);
            // 
            // lblMessage
            // 
            this.lblMessage.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.lblMessage.ForeColor = System.Drawing.Color.FromArgb(((System.Byte)(192)), ((System.Byte)(0)), ((System.Byte)(0)));
            this.lblMessage.Location = new System.Drawing.Point(8, 432);
            this.lblMessage.Name = "lblMessage";
            this.lblMessage.Size = new System.Drawing.Size(768, 40);
            this.lblMessage.TabIndex = 76;
            // 
            // btnRefreshLists
            // 
            this.btnRefreshLists.Image = ((System.Drawing.Image)(resources.GetObject("btnRefreshLists.Image")));
            this.btnRefreshLists.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.btnRefreshLists.Location = new System.Drawing.Point(176, 112);
            this.btnRefreshLists.Name = "btnRefreshLists";
            this.btnRefreshLists.Size = new System.Drawing.Size(96, 30);
            this.btnRefreshLists.TabIndex = 77;
            this.btnRefreshLists.Text = "Refresh Lists";
            this.btnRefreshLists.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
            this.btnRefreshLists.Click += new System.EventHandler(this.btnRefreshLists_Click);
            // 
            // lblArchiveFolderLbl
            // 
            this.lblArchiveFolderLbl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(162)));
            this.lblArchiveFolderLbl.Location = new System.Drawing.Point(8, 168);
            this.lblArchiveFolderLbl.Name = "lblArchiveFolderLbl";
            this.lblArchiveFolderLbl.Size = new System.Drawing.Size(104, 18);
            this.lblArchiveFolderLbl.TabIndex = 78;
            this.lblArchiveFolderLbl.Text = "Archive Folder : ";
            // 
            // lblArchiveFolder
            // 
            this.lblArchiveFolder.Location = new System.Drawing.Point(120, 168);
            this.lblArchiveFolder.Name = "lblArchiveFolder";
            this.lblArchiveFolder.Size = new System.Drawing.Size(656, 18);
            this.lblArchiveFolder.TabIndex = 79;
            // 
            // FrmServiceLogFileManager
            // 
            this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
            this.ClientSize = new System.Drawing.Size(794, 479);
            this.Controls.Add(this.lblArchiveFolder);
            this.Controls.Add(this.lblArchiveFolderLbl);
            this.Controls.Add(this.btnRefreshLists);
            this.Controls.Add(this.lblMessage);
            this.Controls.Add(this.btnDeleteArchiveFile);
            this.Controls.Add(this.lblArchivedFilesTitle);
            this.Controls.Add(this.lblLogFilesTitle);
            this.Controls.Add(this.lvwServiceLogFileArchives);
            this.Controls.Add(this.btnArchive);
            this.Controls.Add(this.lvwServiceLogFiles);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "FrmServiceLogFileManager";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Log File Manager";
            this.Load += new System.EventHandler(this.FrmServiceLogFileManager_Load);
            this.ResumeLayout(false);

        }
		#endregion

		#endregion

		#region Private Methods

		private void RefreshLogFileList()
		{
			// Rebuilt from scratch on every call, so rows for files that were moved away
			// disappear.
			this.lvwServiceLogFiles.Items.Clear();
			for (int i = 0; i < this.logFileNames.Length; i++)
			{
				FileInfo fi = new FileInfo(logFileNames[i]);
				if(fi.Exists)
				{
					string[] items = new string[4];
					items[0] = fi.Name;
					// Size is rounded up to whole kilobytes: 1,500 bytes gives 1.46, shown as 2,
					// and an empty file shows 0; "N0" adds the current culture's digit grouping.
					items[LOG_FILE_LIST_INT_COLUMN] = Math.Ceiling(fi.Length/1024.0d).ToString("N0");
					items[LOG_FILE_LIST_DATE_COLUMN] = fi.LastWriteTime.ToString("dd.MM.yyyy HH:mm");
					// The directory is kept in column 3 so that archiving and double-clicking can
					// rebuild the full path from columns 0 and 3.
					items[3] = fi.DirectoryName;
					
					ListViewItem lvwItem = new ListViewItem(items);
					this.lvwServiceLogFiles.Items.Add(lvwItem);
				}
				fi = null;
			}
		}

		private void RefreshArchiveList()
		{
			this.lvwServiceLogFileArchives.Items.Clear();
			DirectoryInfo di = new DirectoryInfo(archiveDirectoryFullName);
			// Only files directly in the archive folder are listed; subfolders are not searched.
			FileInfo[] files = di.GetFiles();
			foreach (FileInfo fi in files)
			{
				if(fi.Exists)
				{
					string[] items = new string[3];
					items[0] = fi.Name;
					items[LOG_ARCHIVE_LIST_INT_COLUMN] = Math.Ceiling(fi.Length/1024.0d).ToString("N0");
					items[LOG_ARCHIVE_LIST_DATE_COLUMN] = fi.LastWriteTime.ToString("dd.MM.yyyy HH:mm");
					
					ListViewItem lvwItem = new ListViewItem(items);
					this.lvwServiceLogFileArchives.Items.Add(lvwItem);
				}
			}
		}
		#endregion

		#region Events

		/// <summary>
		/// Ensures the archive folder exists before either list is filled.
		/// </summary>
		private void FrmServiceLogFileManager_Load(object sender, System.EventArgs e)
		{
			try
			{
				DirectoryInfo di = new DirectoryInfo(archiveDirectoryFullName);
				if (!di.Exists)
					di.Create();
			}
			catch (Exception ex)
			{
				MessageBox.Show("Error trying to create Archive folder! Error: " + ex.Message, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error);
				// Close does not stop the finally block below, so the live list is still filled
				// before the form goes away.
				Close();
			}
			finally
			{
				// This runs whether or not creating the folder succeeded; the archive list only
				// when the folder is there.
				this.RefreshLogFileList();
				if (Directory.Exists(archiveDirectoryFullName))
					this.RefreshArchiveList();
			}
		}

		private void btnArchive_Click(object sender, System.EventArgs e)
		{
			// Nothing happens when no row is selected; MultiSelect is off, so at most one row is
			// handled.
			if ((this.lvwServiceLogFiles.SelectedItems != null) && (this.lvwServiceLogFiles.SelectedItems.Count > 0))
			{
				try
				{
					string fileName = this.lvwServiceLogFiles.SelectedItems[0].SubItems[0].Text;
					string filePath = this.lvwServiceLogFiles.SelectedItems[0].SubItems[3].Text;
					
					DialogResult confirm = MessageBox.Show(string.Format("Are you sure you want to archive file {0}?", fileName), "Confirm File Archive", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
					if (confirm == DialogResult.Yes)
					{
						FileInfo fi = new FileInfo(Path.Combine(filePath, fileName));
						// The timestamp goes between base name and extension: "x.log" archived at
						// 14:03:05 becomes "x_<date>140305.log"; two archives of the same name
						// within one second give the same target, and MoveTo's failure is shown by
						// the catch below.
						string archiveFileName = string.Format("{0}_{1}{2}", Path.GetFileNameWithoutExtension(fileName), DateTime.Now.ToString("yyyyMMddHHmmss"), Path.GetExtension(fileName));

						// Moving rather than copying removes the file from the live log folder,
						// which is why it drops out of the upper list on refresh.
						fi.MoveTo(Path.Combine(this.archiveDirectoryFullName, archiveFileName));

						this.lblMessage.Text = string.Format("{0} log file has been archived and renamed as {1}.", fileName, archiveFileName);
						this.RefreshLogFileList();
						this.RefreshArchiveList();
					}
				}
				catch (Exception ex)
				{
					this.lblMessage.Text = "File could not be archived. Error: " + ex.Message;
				}
			}
		}

		private void btnDeleteArchiveFile_Click(object sender, System.EventArgs e)
		{
			if ((this.lvwServiceLogFileArchives.SelectedItems != null) && (this.lvwServiceLogFileArchives.SelectedItems.Count > 0))
			{
				DialogResult confirm = MessageBox.Show("Are you sure you want to delete selected files?", "Confirm File Delete", MessageBoxButtons.YesNo, MessageBoxIcon.Question);
				if(confirm == DialogResult.Yes)
				{
					// Declared outside the try so the catch can name the file that failed.
					string filename = null;
					string filepath = null;
					int deleted = 0;
					try
					{
						// If a delete throws, the loop stops; files deleted earlier stay deleted
						// and their rows removed, and the message names the failing file instead
						// of giving a count.
						foreach (ListViewItem item in this.lvwServiceLogFileArchives.SelectedItems)
						{
							filename = item.SubItems[0].Text;
                            // Archive rows have no path column, so every file is looked up in the
                            // archive folder.
                            filepath = this.archiveDirectoryFullName;

							FileInfo fi = new FileInfo(Path.Combine(filepath, filename));
							fi.Delete();

							this.lvwServiceLogFileArchives.Items.Remove(item);
							deleted++;
						}
						// A count of exactly 1 picks the singular word, so 3 gives "Selected 3
						// archive files successfully deleted."
						this.lblMessage.Text = string.Format("Selected {0} archive {1} successfully deleted.", deleted, (deleted == 1 ? "file" : "files"));
					}
					catch (Exception ex)
					{
						this.lblMessage.Text = string.Format("Archived file '{0}' could not be deleted. Error: {1}", filename, ex.Message);
					}
				}
			}
		}

		private void btnRefreshLists_Click(object sender, System.EventArgs e)
		{
			this.RefreshLogFileList();
			this.RefreshArchiveList();
		}

		private void lvwServiceLogFileArchives_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Tag holds the index of the last sorted column; before the first click it is null and
			// becomes -1, which matches no column.
			int lastSortedColumn = this.lvwServiceLogFileArchives.Tag == null ? -1 : Convert.ToInt32(this.lvwServiceLogFileArchives.Tag);
			// Clicking the same column again flips the order, and a new column always starts
			// descending.
			if(e.Column == lastSortedColumn)
			{
				if(this.lvwServiceLogFileArchives.Sorting == SortOrder.Descending)
					this.lvwServiceLogFileArchives.Sorting = SortOrder.Ascending;
				else
					this.lvwServiceLogFileArchives.Sorting = SortOrder.Descending;
			}
			else
				this.lvwServiceLogFileArchives.Sorting = SortOrder.Descending;

			// Size and date columns get numeric and date comparers so that "10" sorts after "9"
			// and dates sort by time, not by text; every other column is compared as a string.
			if (e.Column == LOG_ARCHIVE_LIST_DATE_COLUMN)
				this.lvwServiceLogFileArchives.ListViewItemSorter = new Common.ListViewItemDateComparer(e.Column, lvwServiceLogFileArchives.Sorting);
			else if (e.Column == LOG_ARCHIVE_LIST_INT_COLUMN)
				this.lvwServiceLogFileArchives.ListViewItemSorter = new Common.ListViewItemIntComparer(e.Column, lvwServiceLogFileArchives.Sorting);
			else
				this.lvwServiceLogFileArchives.ListViewItemSorter = new Common.ListViewItemStringComparer(e.Column, lvwServiceLogFileArchives.Sorting);

			this.lvwServiceLogFileArchives.Sort();
			// Stored only after sorting so the next click can tell whether the same column was
			// clicked again.
			this.lvwServiceLogFileArchives.Tag = e.Column;
		}

		private void lvwServiceLogFiles_ColumnClick(object sender, System.Windows.Forms.ColumnClickEventArgs e)
		{
			// Same toggle logic as the archive list; the path column 3 falls through to the string
			// comparer.
			int lastSortedColumn = this.lvwServiceLogFiles.Tag == null ? -1 : Convert.ToInt32(this.lvwServiceLogFiles.Tag);
			if(e.Column == lastSortedColumn)
			{
				if(this.lvwServiceLogFiles.Sorting == SortOrder.Descending)
					this.lvwServiceLogFiles.Sorting = SortOrder.Ascending;
				else
					this.lvwServiceLogFiles.Sorting = SortOrder.Descending;
			}
			else
				this.lvwServiceLogFiles.Sorting = SortOrder.Descending;

			if (e.Column == LOG_FILE_LIST_DATE_COLUMN)
				this.lvwServiceLogFiles.ListViewItemSorter = new Common.ListViewItemDateComparer(e.Column, lvwServiceLogFiles.Sorting);
			else if (e.Column == LOG_FILE_LIST_INT_COLUMN)
				this.lvwServiceLogFiles.ListViewItemSorter = new Common.ListViewItemIntComparer(e.Column, lvwServiceLogFiles.Sorting);
			else
				this.lvwServiceLogFiles.ListViewItemSorter = new Common.ListViewItemStringComparer(e.Column, lvwServiceLogFiles.Sorting);
			
			this.lvwServiceLogFiles.Sort();
			this.lvwServiceLogFiles.Tag = e.Column;
		}

		private void lvwServiceLogFileArchives_DoubleClick(object sender, System.EventArgs e)
		{
			if ((this.lvwServiceLogFileArchives.SelectedItems != null) && (this.lvwServiceLogFileArchives.SelectedItems.Count > 0))
			{
				try
				{
					string filename = this.lvwServiceLogFileArchives.SelectedItems[0].SubItems[0].Text;
					
					// Notepad is started with the file inside the archive folder as its argument;
					// a failure to start is shown in a message box, not in lblMessage.
					System.Diagnostics.Process.Start("notepad.exe", Path.Combine(this.archiveDirectoryFullName, filename));
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error trying to open archived log file with Notepad.exe. Error: " + ex.Message, "Error opening log file", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		private void lvwServiceLogFiles_DoubleClick(object sender, System.EventArgs e)
		{
			if ((this.lvwServiceLogFiles.SelectedItems != null) && (this.lvwServiceLogFiles.SelectedItems.Count > 0))
			{
				try
				{
					string filename = this.lvwServiceLogFiles.SelectedItems[0].SubItems[0].Text;
					string filepath = this.lvwServiceLogFiles.SelectedItems[0].SubItems[3].Text;
					
					// Uses the directory held in column 3, so the file opens from wherever it was
					// found at the last refresh.
					System.Diagnostics.Process.Start("notepad.exe", Path.Combine(filepath, filename));
				}
				catch (Exception ex)
				{
					MessageBox.Show("Error trying to open log file with Notepad.exe. Error: " + ex.Message, "Error opening log file", MessageBoxButtons.OK, MessageBoxIcon.Error);
				}
			}
		}

		#endregion
	}
}
