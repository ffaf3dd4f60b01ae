using System.Collections.Generic;
using System.Windows.Forms;

namespace DAQ_Data_Logger
{
    public static class ExtensionMethods
    {
        /// <summary>
        /// Binds a grid combo cell to the list. valueMember picks the stored value and
        /// displayMember the shown text; both name properties of T.
        /// </summary>
        public static void DataBind<T>(
          this DataGridViewComboBoxCell comboBoxCell,
          List<T> itemsList,
          string valueMember,
          string displayMember)
        {
            comboBoxCell.DataSource = itemsList;            // We are setting the data here.
            comboBoxCell.ValueMember = valueMember;         // these are the properties for the Real values obtained at run-time.
            comboBoxCell.DisplayMember = displayMember;
        }
    }
}
