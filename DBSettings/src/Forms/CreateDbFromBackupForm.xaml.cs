/*
 * Window that hosts a CreateDbFromBackupPanel for the given database and closes itself once the
 * panel reports that the database was created.
 */
using System.Windows;
using System.Windows.Controls;

namespace DBSettings.Forms
{
    public partial class CreateDbFromBackupForm : Window
    {
        public CreateDbFromBackupForm(IManageableDB db)
        {
            InitializeComponent();
            createDbFromBackupPanel.OnCreatedDBEvent += new CreateDbFromBackupPanel.OnCreatedDB(CloseForm);
            createDbFromBackupPanel.Load(db);
        }

        private void CloseForm()
        {
            this.Close();
        }
    }
}
