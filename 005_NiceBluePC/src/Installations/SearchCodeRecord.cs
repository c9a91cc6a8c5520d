



/*
 * Plain holder for one control unit description, exposed through the CUDescription property.
 */
namespace Nice.BluePC.Installations
{
	public class SearchCodeRecord 
	{
		public SearchCodeRecord() {}

		#region "Properties"

		private string cuDescription;

		public string CUDescription
		{
			get {return cuDescription;}
			set {cuDescription = value;}
		}

		
		#endregion
	}
}
