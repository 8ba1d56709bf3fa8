using System;

using System.Collections.Generic;




namespace IT9000InterfaceDll

{
    /// <summary>

    /// Action operation interface that supports the API implementation of This interface is mainly used in the plugin, through the GetActionList interface list of these means, can easily call the function of the plugin operation.

    /// </summary>

    public interface IIT9000Action

    {

        /// <summary>

        /// List available action via the interface

        /// </summary>

        /// <returns>Action operation using the object List type of the list return</returns>

        List<CActionField> GetActionList();



        /// <summary>

        /// Execution of action operation function, the two parameters represent the actual call a function and the content of the input parameter.

        /// </summary>

        /// <param name="sActionName">The operation of the string variable. SActionName operation of the entry

        /// ("HD" as command execution, "Write" as write equipment, "Read" as read device, other direct use of the names of devices.)</param>

        /// <param name="sParamters">Input parameter sParamters entry (a string variable); Type as command when the device will (only "HD" command as command execution can be multiple words; and "Write" and "Read" read and write devices can only be a single word, other top input string length is limited to 253 characters))</param>

        void ExceuteAction(string sActionName, string sParamters);

    }

}
