using System;

using System.Collections.Generic;


using System.Windows.Forms;



namespace IT9000InterfaceDll

{
    /// <summary>

    /// Interface in order to achieve plugin unit equipment.

    /// </summary>

    public interface IIT9000MulDevice

    {

        /// <summary>

        /// To initialize a sub-plug-hardware form.

        /// </summary>

        /// <param name="lst">List of the hardware base information.</param>

        /// <returns>The Form object.</returns>

        Form Initialize(List<CMulDeviceBaseInformation> lst);



        /// <summary>

        /// The name of the plugin, with the nature of the same read-only object.

        /// </summary>

        string PlugName

        {

            // Read-only, so a plugin's name cannot be changed through this contract after it is
            // loaded.
            get;

        }



        /// <summary>

        /// The description of the plugin, with the nature of the same read-only object; 用于获取本plug的说明性文件。

        /// </summary>

        string Description

        {

            // Read-only text describing the plugin, exposed for the host to show or list.
            get;

        }



        /// <summary>

        /// The plugin author, with the nature of the same read-only object

        /// </summary>

        string Author

        {

            // Read-only, like the other descriptive properties; the host can read it but never set
            // it.
            get;

        }



        /// <summary>

        /// The version of the plugin, with the nature of the same read-only object

        /// </summary>

        string Version

        {

            // Version is a free string, so comparing two versions as text may not give numeric
            // order, for example "10" sorts before "9".
            get;

        }



        /// <summary>

        /// Settings plugins language to determine what characters should be shown to users according to language.

        /// </summary>

        /// <param name="sLanguage">The string language type as a parameter.</param>

        void UpdateUILanguage(string sLanguage);



        /// <summary>

        /// Updates the sub plug (after any changes to the plugin to update the plug).

        /// </summary>

        void UpdatePlug();



        /// <summary>

        /// To destroy plug resources (do not destroy the resources, when the program exits will lead to device access conflicts)

        /// </summary>

        void DisposePlug();

    }

}
