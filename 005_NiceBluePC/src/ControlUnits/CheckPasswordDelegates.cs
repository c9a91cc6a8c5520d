/*
 * Password check signature: takes the password text and returns a bool.
 */
namespace Nice.BluePC.ControlUnits
{
    public delegate bool CheckPasswordDelegate(string password);


}
