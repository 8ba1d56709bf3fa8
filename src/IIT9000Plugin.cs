using System;



using System.Windows.Forms;



namespace IT9000InterfaceDll

{
    /// <summary>

    /// Interface in order to achieve plugin hardware unit equipment.

    /// </summary>

    public interface IIT9000Plugin

    {

        /// <summary>

        /// To initialize a sub-plug-hardware form.

        /// </summary>

        /// <param name="iHardwareAddr">The hardware address.</param>

        /// <param name="bSingle">Separate whether each sub-plug-sub-plug equipment or shared equipment.</param>

        /// <param name="iAddress">Physical hardware address.</param>

        /// <returns>Form object.</returns>

        Form Initialize(int iHardwareAddr, bool bSingle, int iAddress);



        /// <summary>

        /// The name of the plugin, with the nature of the same read-only object

        /// </summary>

        string PlugName

        {

            // Read-only; the host reads the name but this contract gives it no way to set one.
            get;

        }



        /// <summary>

        /// The description of the plugin, with the nature of the same read-only object; 用于获取本plug的说明性文件。

        /// </summary>

        string Description

        {

            // Read-only text describing the plugin, readable by the host in the same way as
            // PlugName.
            get;

        }



        /// <summary>

        /// The plugin author, with the nature of the same read-only object

        /// </summary>

        string Author

        {

            // Read-only, like the other descriptive properties of this interface.
            get;

        }



        /// <summary>

        /// The version of the plugin, with the nature of the same read-only object

        /// </summary>

        string Version

        {

            // Kept as a string, so any ordering of versions must parse it rather than compare the
            // text directly.
            get;

        }



        /// <summary>

        /// Set the plugin language to determine what characters should be shown to users according to the language

        /// </summary>

        /// <param name="sLanguage">The parameter passed to sLanguage language type.</param>

        void UpdateUILanguage(string sLanguage);



        /// <summary>

        /// Updates the sub plug (after any changes to the plugin you must update plug).

        /// </summary>

        void UpdatePlug();



        /// <summary>

        /// To destroy plug resources (do not destroy the resources, when the program exits will lead to device access conflicts)

        /// </summary>

        void DisposePlug();

    }

}
