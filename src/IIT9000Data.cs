using System.Collections.Generic;




namespace IT9000InterfaceDll

{
    /// <summary>

    /// The interfaces data class of the plugin for the implementation of interfaces.

    /// </summary>

    public interface IIT9000Data

    {

        /// <summary>

        /// Access to the list of data plugin

        /// </summary>

        /// <returns>The list of data(CDataField) object list</returns>

        List<CDataField> GetDataNameList();



        /// <summary>

        /// Access to designated plug-data (such as state buffers, equipment errors or other plug).

        /// </summary>

        /// <param name="DataName">To access to the name of the data.</param>

        /// <param name="Value">The return of the object, if a single value directly returned to the type; If A structure of the structure will be used only data transmission</param>

        void GetData(string DataName, ref object Value);



        /// <summary>

        /// Can be designated plug set-features data (such as dynamic into a structure of the data object)

        /// </summary>

        /// <param name="DataName">To set the name of the data</param>

        /// <param name="Value">Set the return of the object, if a single value directly returned to the type; If A structure of the structure will be used only data transmission)</param>

        void SetData(string DataName, object Value);

    }

}
