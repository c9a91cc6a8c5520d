/*
 * Creates Remote instances by type name, by data row or by coding type, and filters a
 * remote-family table down to the rows compatible with a coding type, the 868 flag and Opera key
 * use.
 */
using System;
using System.Reflection;
using Nice.Systems.ControlUnits;

namespace Nice.Systems.Remotes {
	/// <summary>
	/// Summary description for RemotesFactory.
	/// </summary>
	public static class RemotesFactory {
    /// <summary>
    /// Creates a remote from its type name in this assembly
    /// </summary>
    public static Remote getRemote(string typeInfo) {
      // Cria uma nova instancia
      string typeName = typeInfo + ", " + Assembly.GetExecutingAssembly().GetName();
      // The name is qualified with this assembly, so only types defined here resolve. An unknown
      // name leaves sType null and CreateInstance throws.
      Type sType = Type.GetType(typeName);
      Remote newRemote = (Remote)Activator.CreateInstance(sType);
      return newRemote;
    }

    public static Remote getRemoteFromDataRow(System.Data.DataRow dataRow) {
      string typeInfo = (string)dataRow["TypeInfo"];
      Remote remote = getRemote(typeInfo);
      // The row must have a string TypeInfo column naming a Remote type with a parameterless
      // constructor.
      remote.FillFromDataRow(dataRow);
      return remote;
    }

    public static Remote getRemote(CodingTypeEnum codingType) {
      switch(codingType) {
        case CodingTypeEnum.BIO            : return new BIORemote(); 
        case CodingTypeEnum.HCS            : return new HCSRemote(); 
        case CodingTypeEnum.FLO            : return new FloRemote(); 
        // FLOR and FLOR_INFO share FlorRemote. FLOR_CERT_INFO, MHS and any unlisted coding type
        // return null.
        case CodingTypeEnum.FLOR:
        case CodingTypeEnum.FLOR_INFO      : return new FlorRemote(); 
        case CodingTypeEnum.FLOR_CERT      : return new OneRemote(); 
        case CodingTypeEnum.MOM            : return new TransponderRemote(); 
        case CodingTypeEnum.MOT            : return new MOTRemote(); 
        case CodingTypeEnum.FLOR_CERT_INFO:
        case CodingTypeEnum.MHS            :
        default: return null;
      }
    } 

    /// <summary>
    /// 'FLOR','OPERA','OPERA_868','SMILO','FLO','BIO'
    /// Compatibilidades de CN:
		/// BIO	: N4I
		/// FLO	: S4I
		/// FLOR: MXI, QXI e E4I
		/// Smilo: N5I, Q5I e T5I (? H5I?)
    /// </summary>
    public static System.Data.DataTable getCompatibleFamily(CodingTypeEnum codingType,bool is868, System.Data.DataTable remotesFamilyList,bool operaKeysUsed) {
      // a RemotesFamilyList tem nomes mais padronizados
      System.Data.DataTable retVal = remotesFamilyList.DefaultView.ToTable();

      // The loop runs backwards so that RemoveAt does not shift rows that are still to be checked.
      for(int idx = retVal.Rows.Count-1;idx>=0;idx--) {
        System.Data.DataRow dr = retVal.Rows[idx];
        string id = (string)dr["Id"];
        bool isCompatible = false;

        switch (id) {
          case "BIO"      : isCompatible = (codingType == CodingTypeEnum.BIO); break;
          // FLOR_CERT matches FLOR only while Opera keys are unused. For example, FLOR_CERT off
          // 868 with operaKeysUsed false keeps both FLOR and OPERA.
          case "FLOR"     : isCompatible = (codingType == CodingTypeEnum.FLOR || (codingType == CodingTypeEnum.FLOR_CERT && !operaKeysUsed)) && !is868; break;
          case "OPERA" : isCompatible = 
            (codingType == CodingTypeEnum.FLOR || codingType == CodingTypeEnum.FLOR_CERT) && !is868; break;
          // With FLOR_CERT and is868 true, OPERA_868 is the only row kept.
          case "OPERA_868": isCompatible = 
            (codingType == CodingTypeEnum.FLOR_CERT)? (is868):false; break;
          case "SMILO"    : isCompatible = (codingType == CodingTypeEnum.HCS);         break;
          case "FLO"      : isCompatible = (codingType == CodingTypeEnum.FLO);         break;
          case "MOON"     : isCompatible = (codingType == CodingTypeEnum.MOM || codingType == CodingTypeEnum.MOT);         break;
          default:          isCompatible = false; break;
        }
        if (!isCompatible) 
          retVal.Rows.RemoveAt(idx);
      }
      return retVal;
    }
	}
}
