/*
 * Shows a checkable list of every user the web service returns whose status column is not
 * "DISABLED", pre-checking the names passed to the constructor. If a handler has been registered
 * through LoadCallback, OK sends that handler the usernames still checked, then closes the form;
 * Cancel just closes it. LoadCallback must therefore be called before the form is shown, or OK
 * closes without reporting anything. Errors are written to the exception log rather than thrown,
 * so a failed load leaves an empty but usable form.
 */
#region Imports

using System;
using System.Windows.Forms;
using System.Collections.Generic;

using MRXManager.Event;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.LanguageData;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.ExceptionLog;
using Rentadex.Bellelor.Managers.Desktop.Rd.Online.Common.WebServiceInterface;

#endregion

namespace MRXManager.WriteMessageForm
{
    public class WriteMessageToForm : Form
    {
        #region Fields
        /// <summary>
        /// Filled by GetAllUserRecords in the constructor and only read there.
        /// </summary>
        System.Data.DataTable mUserTable;

        /// <summary>
        /// Set only by LoadCallback; it keeps mOKButton_Click from invoking mMessageToEvent while
        /// no handler has been added.
        /// </summary>
        bool mbCallback;

        private System.ComponentModel.IContainer components;
        private Button mCancelButton;
        private Button mOKButton;
        private ListView mUserListView;
        private ColumnHeader mUsernameColumnHeader;
        private ColumnHeader mCompanyColumnHeader;
        private ColumnHeader mAddress1ColumnHeader;
        private ColumnHeader mAddress2ColumnHeader;
        private ColumnHeader mPostCodeColumnHeader;
        private ColumnHeader mCountyColumnHeader;
        private ColumnHeader mCountryColumnHeader;
        private ColumnHeader mTelephoneColumnHeader;
        private ColumnHeader mMobileColumnHeader;
        #endregion

        #region Events
        private event MessageToEventHandler mMessageToEvent;
        #endregion
        #region Constructors
        /// <summary>
        /// szUsers holds the usernames to pre-check; matching uses List.Contains, so it is
        /// case-sensitive and exact.
        /// </summary>
        public WriteMessageToForm(List<string> szUsers)
        {
            try
            {
                InitializeComponent();

                // Runs after InitializeComponent because it sets Text on the controls created
                // there; run earlier, the first assignment would throw and be logged, leaving the
                // designer captions.
                SetLanguages(this, new EventArgs());

                mUserTable = new System.Data.DataTable("T_USER");

                mbCallback = false;

                string szError = string.Empty;

                // On a -1 result the loop is skipped and the list stays empty; szError is not
                // shown or logged here.
                if (-1 == WebServiceInterface.Instance.GetAllUserRecords(ref mUserTable, ref szError))
                {
                    return;
                }

                foreach (System.Data.DataRow dataRow in mUserTable.Rows)
                {
                    // Case-insensitive, so "disabled" or "Disabled" in column 16 also hides the
                    // row; any other value, including an empty one, is listed.
                    if (string.Compare(dataRow.ItemArray[16].ToString(), "DISABLED", true) != 0)
                    {
                        ListViewItem listViewItem = new ListViewItem(dataRow.ItemArray[1].ToString());

                        // A name in szUsers that has no enabled row here is simply not shown, and
                        // so cannot come back from OK.
                        listViewItem.Checked = szUsers.Contains(dataRow.ItemArray[1].ToString());

                        // The nine values from columns 3 and 5 through 12 become sub-items in this
                        // order, after the username from column 1 that is the item text.
                        listViewItem.SubItems.Add(dataRow.ItemArray[3].ToString());
                        listViewItem.SubItems.Add(dataRow.ItemArray[5].ToString());
                        listViewItem.SubItems.Add(dataRow.ItemArray[6].ToString());
                        listViewItem.SubItems.Add(dataRow.ItemArray[7].ToString());
                        listViewItem.SubItems.Add(dataRow.ItemArray[8].ToString());
                        listViewItem.SubItems.Add(dataRow.ItemArray[9].ToString());
                        listViewItem.SubItems.Add(dataRow.ItemArray[10].ToString());
                        listViewItem.SubItems.Add(dataRow.ItemArray[11].ToString());
                        listViewItem.SubItems.Add(dataRow.ItemArray[12].ToString());

                        mUserListView.Items.Add(listViewItem);
                    }
                }

            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WriteMessageToForm.WriteMessageToForm", exception);
            }
        }
        #endregion

        #region Localization Methods
        private void SetLanguages(object sender, EventArgs e)
        {
            try
            {
                // The second argument of each lookup repeats the text that InitializeComponent
                // sets.
                this.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.Text", "Select Names");
                mOKButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.OKButton.Text", "OK");
                mCancelButton.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.CancelButton.Text", "Cancel");

                mUsernameColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.UsernameColumnHeader.Text", "User");
                mCompanyColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.CompanyColumnHeader.Text", "Company");

                mAddress1ColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.Address1ColumnHeader.Text", "Address 1");
                mAddress2ColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.Address2ColumnHeader.Text", "Address 2");
                mPostCodeColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.PostCodeColumnHeader.Text", "Post Code");
                mCountyColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.CountyColumnHeader.Text", "County");
                mCountryColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.CountryColumnHeader.Text", "Country");

                mTelephoneColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.TelephoneColumnHeader.Text", "Telephone");
                mMobileColumnHeader.Text = LanguageData.Instance.GetTagFromName("MRXManager.WriteMessageToForm.MobileColumnHeader.Text", "Mobile");

            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WriteMessageToForm.SetLanguages", exception);
            }
        }
        #endregion

        #region Event Handlers
        private void mOKButton_Click(object sender, EventArgs e)
        {
            try
            {
                // The result is built from Text, the username, of each checked item, in list
                // order; with nothing checked the handler still receives an empty list.
                if (mbCallback)
                {
                    List<string> users = new List<string>();

                    foreach (ListViewItem listViewItem in mUserListView.Items)
                    {
                        if (listViewItem.Checked)
                        {
                            users.Add(listViewItem.Text);
                        }
                    }

                    mMessageToEvent(this, new MessageToEventArgs(users));

                    users.Clear();
                }

                // Runs whether or not a handler was called; an exception from the handler skips
                // Close and leaves the form open.
                Close();
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WriteMessageToForm.mOKButton_Click", exception);
            }
        }

        private void mCancelButton_Click(object sender, EventArgs e)
        {
            // The designer also gives this button DialogResult.Cancel, and CancelButton maps
            // Escape to it.
            Close();
        }
        #endregion
        #region Methods
        /// <summary>
        /// Each call adds messageToEvent again, so registering the same handler twice makes one OK
        /// click call it twice.
        /// </summary>
        public void LoadCallback(MessageToEventHandler messageToEvent)
        {
            try
            {
                mbCallback = true;
                mMessageToEvent += messageToEvent;
            }
            catch (Exception exception)
            {
                ExceptionLog.Instance.Write("WriteMessageToForm.LoadCallbacks", exception);
            }
        }
        #endregion

        #region Designer
        /// <summary>
        /// components is only disposed when it was created and the form is being disposed
        /// explicitly; base.Dispose always runs.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// AcceptButton makes Enter run mOKButton_Click; the column texts set here are replaced by
        /// SetLanguages right after this method.
        /// </summary>
        private void InitializeComponent()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(WriteMessageToForm));
            this.mCancelButton = new Button();
            this.mOKButton = new Button();
            this.mUserListView = new ListView();
            this.mUsernameColumnHeader = new ColumnHeader();
            this.mCompanyColumnHeader = new ColumnHeader();
            this.mAddress1ColumnHeader = new ColumnHeader();
            this.mAddress2ColumnHeader = new ColumnHeader();
            this.mPostCodeColumnHeader = new ColumnHeader();
            this.mCountyColumnHeader = new ColumnHeader();
            this.mCountryColumnHeader = new ColumnHeader();
            this.mTelephoneColumnHeader = new ColumnHeader();
            this.mMobileColumnHeader = new ColumnHeader();
            this.SuspendLayout();
            // 
            // mCancelButton
            // 
            this.mCancelButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mCancelButton.DialogResult = DialogResult.Cancel;
            this.mCancelButton.Location = new System.Drawing.Point(665, 343);
            this.mCancelButton.Name = "mCancelButton";
            this.mCancelButton.Size = new System.Drawing.Size(75, 23);
            this.mCancelButton.TabIndex = 2;
            this.mCancelButton.Text = "Cancel";
            this.mCancelButton.UseVisualStyleBackColor = true;
            this.mCancelButton.Click += new EventHandler(this.mCancelButton_Click);
            // 
            // mOKButton
            // 
            this.mOKButton.Anchor = AnchorStyles.Bottom | AnchorStyles.Right;
            this.mOKButton.Location = new System.Drawing.Point(584, 343);
            this.mOKButton.Name = "mOKButton";
            this.mOKButton.Size = new System.Drawing.Size(75, 23);
            this.mOKButton.TabIndex = 1;
            this.mOKButton.Text = "OK";
            this.mOKButton.UseVisualStyleBackColor = true;
            this.mOKButton.Click += new EventHandler(this.mOKButton_Click);
            // 
            // mUserListView
            // 
            this.mUserListView.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
            this.mUserListView.CheckBoxes = true;
            this.mUserListView.Columns.AddRange(new ColumnHeader[] {
                this.mUsernameColumnHeader,
                this.mCompanyColumnHeader,
                this.mAddress1ColumnHeader,
                this.mAddress2ColumnHeader,
                this.mPostCodeColumnHeader,
                this.mCountyColumnHeader,
                this.mCountryColumnHeader,
                this.mTelephoneColumnHeader,
                this.mMobileColumnHeader});
            this.mUserListView.HideSelection = false;
            this.mUserListView.Location = new System.Drawing.Point(13, 13);
            this.mUserListView.Name = "mUserListView";
            this.mUserListView.Size = new System.Drawing.Size(727, 315);
            this.mUserListView.TabIndex = 3;
            this.mUserListView.UseCompatibleStateImageBehavior = false;
            this.mUserListView.View = View.Details;
            // 
            // column headers
            // 
            this.mUsernameColumnHeader.Text = "User";
            this.mCompanyColumnHeader.Text = "Company";
            this.mAddress1ColumnHeader.Text = "Address 1";
            this.mAddress2ColumnHeader.Text = "Address 2";
            this.mPostCodeColumnHeader.Text = "Post Code";
            this.mPostCodeColumnHeader.Width = 67;
            this.mCountyColumnHeader.Text = "County";
            this.mCountryColumnHeader.Text = "Country";
            this.mTelephoneColumnHeader.Text = "Telephone";
            this.mTelephoneColumnHeader.Width = 70;
            this.mMobileColumnHeader.Text = "Mobile";
            // 
            // WriteMessageToForm
            // 
            this.AcceptButton = this.mOKButton;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.FromArgb(152, 180, 194);
            this.CancelButton = this.mCancelButton;
            this.ClientSize = new System.Drawing.Size(752, 378);
            this.Controls.Add(this.mUserListView);
            this.Controls.Add(this.mOKButton);
            this.Controls.Add(this.mCancelButton);
            this.Icon = (System.Drawing.Icon)resources.GetObject("$this.Icon");
            this.Name = "WriteMessageToForm";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Select Names";
            this.ResumeLayout(false);
        }
        #endregion
    }
}
