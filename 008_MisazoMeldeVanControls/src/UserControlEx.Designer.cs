using Misazo.MeldeVan.Localization;

namespace Misazo.MeldeVan.Controls
{
    partial class UserControlEx
    {
        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            var resources = new LocalizedComponentResourceManager(typeof(UserControlEx));
            SuspendLayout();
            resources.ApplyResources(this, "$this");
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            ResumeLayout(false);
        }

        #endregion
    }
}
