using System;
using System.IO;
using System.Reflection;
using System.Drawing;
using System.Resources;
using System.Runtime.InteropServices;
using Microsoft.Office.Core;
using Properties = TorvaLix.STARView.OfficeAddins.Common.Properties;

namespace TorvaLix.Office.Common
{
    [ComVisible(true)]
    public class Ribbon : IRibbonExtensibility
    {
        private IRibbonUI ribbon;

        public event EventHandler InsertScene;

        #region Constructor(s), Destructor(s)...

        public Ribbon()
        {
            
        }
     
        #endregion

        #region Ribbon interface members...
        public string GetCustomUI(string ribbonID)
        {
            return GetResourceText("TorvaLix.STARView.OfficeAddins.Common.Ribbon.xml");
        }
        #endregion

        #region Ribbon Callbacks...

        //Callback for the ribbon's onLoad
        public void Ribbon_Load(IRibbonUI e)
        {
            ribbon = e;
        }

        //Callback for btnInsertScene
        public void Insert_Scene(IRibbonControl control)
        {
            OnInsertScene();
        }

        // Returns labels as appropriate for each button/group
        // Since we will do it most probably in more than one place
        // it is more convenient to get the label/id from this method
        public string GetLabel(IRibbonControl control)
        {
            switch (control.Id)
            {
                case ("btnInsertScene"):
                    return Properties.Resources.btnInsertSceneLabel;

                case ("tabTorvaLix"):
                    return Properties.Resources.TabLabel;

                case ("grpStarView"):
                    return Properties.Resources.GroupLabel;
            }

            return string.Empty;
        }

        // Returns screenTip as appropriate for each button/group
        // Since we will do it most probably in more than one place
        // it is more convenient to get the label/id from this method
        public string GetScreenTip(IRibbonControl control)
        {
            switch (control.Id)
            {
                case ("btnInsertScene"):
                    return Properties.Resources.btnInsertSceneScreenTip;

                case ("tabTorvaLix"):
                    return Properties.Resources.TabLabel;

                case ("grpStarView"):
                    return Properties.Resources.GroupLabel;
            }

            return string.Empty;
        }

        // Returns superTip as appropriate for each button/group
        // Since we will do it most probably in more than one place
        // it is more convenient to get the label/id from this method
        public string GetSuperTip(IRibbonControl control)
        {
            switch (control.Id)
            {
                case ("btnInsertScene"):
                    return Properties.Resources.btnInsertSceneSuperTip;

                case ("tabTorvaLix"):
                    return Properties.Resources.TabLabel;

                case ("grpStarView"):
                    return Properties.Resources.GroupLabel;
            }

            return string.Empty;
        }

        // Loads images based on the strings passed.
        // We store the images in resource files.
        public Bitmap LoadImage(string imageName)
        {

            switch (imageName){
                case ("StarViewIcon")  :
                    return Properties.Resources.StarViewIcon;
            }
            return null;
        }


        #endregion

        #region Methods

        //These are all the methods that we would need to call the add-in specific things.
        private void OnInsertScene()
        {
            if (InsertScene != null)
            {
                InsertScene(null, EventArgs.Empty);
            }
        }

        /// <summary>
        /// Get the text from the embedded resource XML file.
        /// </summary>
        /// <param name="resourceName">The name of the embedded resource to load.</param>
        /// <returns>The text</returns>
        private static string GetResourceText(string resourceName)
        {
            Assembly asm = Assembly.GetExecutingAssembly();
            string[] resourceNames = asm.GetManifestResourceNames();
            for (int i = 0; i < resourceNames.Length; ++i)
            {
                if (string.Compare(resourceName, resourceNames[i], StringComparison.OrdinalIgnoreCase) == 0)
                {
                    using (StreamReader resourceReader = new StreamReader(asm.GetManifestResourceStream(resourceNames[i])))
                    {
                        if (resourceReader != null)
                        {
                            return resourceReader.ReadToEnd();
                        }
                    }
                }
            }
            return null;
        }

        #endregion

    }
}
