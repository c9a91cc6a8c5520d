/*
 * Names three data access modes: client, server and input/output.
 */
namespace Nice.BluePC.Data
{
    public enum DataAccessModeEnum
    {
    	Client,
	    Server,
	    InputOutput
    }
}
