/*
 * Builds a read-only two-column list of a slave's settings by reflection. Each public primitive or
 * string field of SlaveInfo and of its two nested structs becomes one name-and-value row.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

namespace EtherNetIPTool
{
    /// <summary>
    /// A slave's tab page: its EDS and connection values, one name and value row each, read-only.
    /// </summary>
    public class SlaveInfoSet : Form
    {
        private ListView listViewInfo;

        public SlaveInfoSet(EDS.SlaveInfo slaveInfo)
        {
            InitializeComponent();
            AddRows(slaveInfo);
            AddRows(slaveInfo.VendorInformationInfo);
            AddRows(slaveInfo.InformationEquipmentInfo);
        }

        private void AddRows(object values)
        {
            foreach (FieldInfo field in values.GetType().GetFields())
            {
                // Struct members are skipped here because the constructor lists their fields
                // separately.
                if (field.FieldType.IsPrimitive || field.FieldType == typeof(string))
                {
                    listViewInfo.Items.Add(new ListViewItem(new[] { field.Name, Convert.ToString(field.GetValue(values)) }));
                }
            }
        }

        private void InitializeComponent()
        {
            this.listViewInfo = new System.Windows.Forms.ListView();
            this.SuspendLayout();
            // 
            // listViewInfo
            // 
            this.listViewInfo.Columns.Add("名称", 260);
            this.listViewInfo.Columns.Add("值", 400);
            this.listViewInfo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.listViewInfo.FullRowSelect = true;
            this.listViewInfo.GridLines = true;
            this.listViewInfo.Name = "listViewInfo";
            this.listViewInfo.View = System.Windows.Forms.View.Details;
            // 
            // SlaveInfoSet
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 12F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(840, 600);
            this.Controls.Add(this.listViewInfo);
            this.Name = "SlaveInfoSet";
            this.Text = "SlaveInfoSet";
            this.ResumeLayout(false);
        }
    }
}
