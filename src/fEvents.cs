/*
 * Mirrors the check marks of a checked list box to the "Events" section of GB.INI, keyed by each
 * item's text. Loading reads the stored flags, the select and clear buttons change only the
 * on-screen marks, and nothing is saved until Apply writes every item back.
 */
using System;
using System.Windows.Forms;

namespace ReportRuby
{
    public partial class fEvents : Form
    {
        public fEvents()
        {
            InitializeComponent();
        }

        private void fEvents_Load(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxStatusPKLGSM.Items.Count; i++)
            {
                string s = checkedListBoxStatusPKLGSM.Items[i] as string;
                // A missing key falls back to "False", but a stored value that is not a boolean
                // string makes Convert.ToBoolean throw.
                bool value = Convert.ToBoolean(GB.INI.IniReadValue("Events", s, "False"));
                checkedListBoxStatusPKLGSM.SetItemChecked(i, value);
            }
        }

        private void buttonSelectAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxStatusPKLGSM.Items.Count; i++)
            {
                checkedListBoxStatusPKLGSM.SetItemChecked(i, true);
            }
        }

        private void buttonCancelAll_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxStatusPKLGSM.Items.Count; i++)
            {
                checkedListBoxStatusPKLGSM.SetItemChecked(i, false);
            }
        }

        private void buttonApply_Click(object sender, EventArgs e)
        {
            for (int i = 0; i < checkedListBoxStatusPKLGSM.Items.Count; i++)
            {
                string s = checkedListBoxStatusPKLGSM.Items[i] as string;
                bool v = checkedListBoxStatusPKLGSM.GetItemChecked(i);
                // bool.ToString writes "True" or "False", which the load step parses back; items
                // with identical text share one key, so the last one written wins.
                GB.INI.IniWriteValue("Events", s, v.ToString());
            }
        }
    }
}
