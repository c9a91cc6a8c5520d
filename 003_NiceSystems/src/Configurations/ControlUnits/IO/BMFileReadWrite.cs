/*
 * Reads and writes four kinds of control-unit memory as comma-separated text files, with one
 * Read/Write pair per memory type, each tied to its own file extension and header text. Every file
 * has the same layout: a header line that reading skips, a line of unquoted numeric parameters, a
 * quoted description line, and then one line per stored remote with quoted fields. Reading gets a
 * fresh memory from ControlUnitsFactory, decodes the parameter line into it and then appends the
 * records. Writing emits the same lines in the same order, so a written file can be read back. The
 * small Encode/Decode helpers handle the quoting that all four formats share.
 */
using System;
using System.IO;
using Nice.Systems.ControlUnits;

namespace Nice.Systems.Configurations.ControlUnits.IO
{
	/// <summary>
	/// Summary description for BMFileReadWrite.
	/// </summary>
	public class BMFileReadWrite
	{
		#region EVVETIA memories
		/// <summary>
		/// Written as the first quoted field of the header line; readers skip that line without
		/// checking this text.
		/// </summary>
		private string FLOR_HEADER = "FLORNICE VER.01";
		private string FLOR_EXT = ".COR";
		/// <summary>
		/// Written as the first FLOR parameter; DecodeFlorParameters rejects any file whose first
		/// parameter differs from this value.
		/// </summary>
		private int FLOR_CUSTOMER_CODE_NICE = 78;
		private int FLOR_CUSTOMER_CODE_DALDENIA = 68;

		private string BIO_HEADER = "BIONICE VER.01";
		private string BIO_EXT = ".COD";
		/// <summary>
		/// Written as the first BIO parameter and checked the same way by DecodeBIOParameters.
		/// </summary>
		private int BIO_CUSTOMER_CODE_NICE = 8;
		private int BIO_CUSTOMER_CODE_DALDENIA = 9;

		/// <summary>
		/// Turns a possibly quoted number into an int. Quotes become spaces, which int.Parse
		/// ignores as surrounding white space, so "\"12\"" gives 12. Any failure, including null,
		/// empty or non-numeric input, returns 255 instead of throwing, so one bad field does not
		/// stop a read.
		/// </summary>
		private int DecodeInt(string s)
		{
			try 
			{
				return int.Parse(s.Replace("\"", " "));
			}
			catch
			{
				return 0xFF;
			}
		}

		/// <summary>
		/// Removes every double quote and underscore and trims both ends, so "\" a_b \"" becomes
		/// "ab". Null input returns an empty string.
		/// </summary>
		private string DecodeString(string s)
		{
			try 
			{
				return s.Replace("\"", "").Replace("_", "").Trim();
			}
			catch
			{
				return "";
			}			
		}

		/// <summary>
		/// Wraps text in double quotes, the form that SplitFields and DecodeString expect for text
		/// fields.
		/// </summary>
		private string EncodeString(string s)
		{
			return "\"" + s + "\"";
		}

		private string EncodeInt(int i)
		{
			return "\"" + i + "\"";
		}

		/// <summary>
		/// Parses an unsigned code and also accepts a value written as a negative signed number.
		/// uint.Parse throws OverflowException for "-1", so the text is parsed as an int and its
		/// bits are reused, giving 0xFFFFFFFF (4294967295). Non-numeric text is not caught here and
		/// reaches the caller.
		/// </summary>
		private uint DecodeUInt(string s)
		{
			try 
			{
				return uint.Parse(s.Replace("\"", " "));
			}
			catch(OverflowException)
			{
				int conv = int.Parse(s.Replace("\"", " "));
				// Keeps the low 31 bits and sets the top bit. For any negative int the top bit is
				// already set, so the result is that int's two's-complement bit pattern.
				uint convU = (uint)( ((conv & 0x7FFFFFFF) | 0x80000000));
				return convU;
			}
		}

		private string EncodeUInt(uint i)
		{
			return "\"" + i.ToString() + "\"";
		}

		/// <summary>
		/// Splits a record line on commas outside double quotes, so a comma inside a quoted
		/// description does not start a new field. The quotes stay in the fields for the Decode
		/// helpers to strip. For "\"1\",\"a,b\"" it returns "\"1\"" and "\"a,b\"". The text after
		/// the last comma is always added, so an empty line gives one empty field.
		/// </summary>
		private string[] SplitFields(string line)
		{
			System.Collections.ArrayList fields=new System.Collections.ArrayList();
			bool quoted=false;
			int start=0;
			for(int i=0; i<line.Length; i++)
			{
				if( line[i]=='"' ) quoted=!quoted;
				else if( line[i]==',' && !quoted )
				{
					fields.Add(line.Substring(start, i-start));
					start=i+1;
				}
			}
			fields.Add(line.Substring(start));
			return (string[])fields.ToArray(typeof(string));
		}

		#region FLOR
		/// <summary>
		/// Builds a FLOR memory from a file laid out as WriteFlorMemory writes it. A record line
		/// with fewer than five fields throws IndexOutOfRangeException, and a file with no
		/// parameter line fails when the null line is split.
		/// </summary>
		public FlorMemory ReadFlorMemory ( string fileName )
		{
			// The extension is compared without regard to case, and this check runs before the
			// file is opened.
			if( !Path.GetExtension(fileName).Equals(FLOR_EXT, StringComparison.OrdinalIgnoreCase) ) throw new Exception ("Invalid File Exception" );

			FlorMemory m = (FlorMemory) ControlUnitsFactory.getBMMemory (CodingTypeEnum.FLOR, 0x4, 0x800);

			using (StreamReader f=new StreamReader(fileName)) 
			{
				//Intestazione
				f.ReadLine();
				string parline=f.ReadLine();
				// A plain Split is enough because the parameter line holds only unquoted numbers,
				// as EncodeFlorParameters writes them.
				string[] pars=parline.Split(',');
				DecodeFlorParameters(m, pars);

				string desc=f.ReadLine();
				m.Description=DecodeString(desc);

				// Reset after the parameters are decoded, which discards the count read from the
				// file before the records are appended.
				m.CodesCount=0;

				string line;
				while( (line=f.ReadLine())!=null ) 
				{
					string[] par=SplitFields(line);

					MemoryRecord record=new FlorMemoryRecord(m);
					Nice.Systems.Remotes.FlorRemote remote=new Nice.Systems.Remotes.FlorRemote();

					// par[0] holds the 1-based index written by the writer and is not used;
					// records are added in the order they appear in the file.
					remote.Code=DecodeUInt(par[1]);
					remote.Rnd=DecodeInt(par[2]);
					remote.Description=DecodeString(par[3]);					
					record.Remote=remote;
					record.Notes=DecodeString(par[4]);

					m.AddMemoryRecord(record, false /*RaiseEvents*/);
				}
			}
			return m;
		}

		/// <summary>
		/// Maps fourteen fields by position, in the order EncodeFlorParameters writes them. The
		/// customer-code check comes first, so a file with another code is rejected before m is
		/// changed. Byte fields are cast from int, so a field that failed to parse keeps the value
		/// 255.
		/// </summary>
		private void DecodeFlorParameters(FlorMemory m, string[] pars)
		{
			int customerCode=DecodeInt(pars[0]);
			if( customerCode != FLOR_CUSTOMER_CODE_NICE ) 
			{
				throw new Exception ("Invalid Customer Code");
			}

			if( m != null ) 
			{
				m.Password=DecodeInt(pars[7]);
				m.Altera=DecodeInt(pars[8]);
				m.FlorVersion=DecodeInt(pars[9]);

				m.RisincronizeEnabledValue=(byte)DecodeInt(pars[10]);
				m.RNDWindow=(byte)DecodeInt(pars[11]);
				m.RollingCodeEnabledValue=(byte)DecodeInt(pars[12]);
				m.OnlyOriginalCodesEnabledValue=(byte)DecodeInt(pars[13]);
			}

			m.LastCodeUsed=(byte)DecodeInt(pars[1]);
			m.CodesCount=(byte)DecodeInt(pars[2]);

			m.LockedValue=(byte)DecodeInt(pars[3]);
			m.Password_HH=(byte)DecodeInt(pars[4]);

			m.ChannelsXXX=DecodeInt(pars[5]);
			m.Timer=DecodeInt(pars[6]);
		}

		/// <summary>
		/// Writes the header, parameter, description and record lines in the order ReadFlorMemory
		/// reads them. It returns true or throws; it never returns false.
		/// </summary>
		public bool WriteFlorMemory ( FlorMemory m, string fileName )
		{
			if( !Path.GetExtension(fileName).Equals(FLOR_EXT, StringComparison.OrdinalIgnoreCase) ) throw new Exception ("Invalid File Exception" );

			using (StreamWriter f=new StreamWriter(fileName)) 
			{
				//Intestazione
				f.WriteLine(EncodeString(FLOR_HEADER)+","+EncodeString("File ")+","+EncodeString(Path.GetFileName(fileName)) );

				//Parametri
				string parline=EncodeFlorParameters(m);
				f.WriteLine(parline);
				
				//Descrizione
				string desc=m.Description.Length>40 ? m.Description.Substring(0,40) : m.Description;
				// The description written here keeps at most its first 40 characters.
				f.WriteLine(EncodeString(desc));

				//Telecomandi
				for(int i=0; i<=m.LastCodeIndex; i++)
				{
					// Records 0 through LastCodeIndex inclusive are written and numbered from 1.
					// The number is only a label, because readers skip it.
					Nice.Systems.ControlUnits.FlorMemoryRecord memoryRecord=(Nice.Systems.ControlUnits.FlorMemoryRecord)m.GetMemoryRecord(i);
					string line=EncodeInt(i+1)+",";
					line=line+EncodeUInt(memoryRecord.Code)+",";
					line=line+EncodeInt(memoryRecord.Rnd)+",";
					line=line+EncodeString(memoryRecord.Description)+",";
					line=line+EncodeString(memoryRecord.Notes);
					f.WriteLine(line);
				}
			}
			return true;
		}

		/// <summary>
		/// Joins the fourteen values with commas and no quotes, at the positions
		/// DecodeFlorParameters reads them.
		/// </summary>
		private string EncodeFlorParameters ( FlorMemory m )
		{
			string parline=FLOR_CUSTOMER_CODE_NICE+",";

			parline=parline+m.LastCodeUsed+",";
			parline=parline+m.CodesCount+",";

			parline=parline+m.LockedValue+",";
			parline=parline+m.Password_HH+",";

			parline=parline+m.ChannelsXXX+",";
			parline=parline+m.Timer+",";

			parline=parline+m.Password+",";
			parline=parline+m.Altera+",";
			parline=parline+m.FlorVersion+",";

			parline=parline+m.RisincronizeEnabledValue+",";
			parline=parline+m.RNDWindow+",";
			parline=parline+m.RollingCodeEnabledValue+",";
			parline=parline+m.OnlyOriginalCodesEnabledValue;


			return parline;
		}
		#endregion
		#region BIO
		/// <summary>
		/// Same flow as ReadFlorMemory but for .COD files. A BIO record line has four fields:
		/// index, code, description and notes.
		/// </summary>
		public BIOMemory ReadBIOMemory ( string fileName )
		{
			if( !Path.GetExtension(fileName).Equals(BIO_EXT, StringComparison.OrdinalIgnoreCase) ) throw new Exception ("Invalid File Exception" );

			BIOMemory m = (BIOMemory) ControlUnitsFactory.getBMMemory (CodingTypeEnum.BIO, 0x4, 0x800);

			using (StreamReader f=new StreamReader(fileName)) 
			{
				//Intestazione
				f.ReadLine();
				string parline=f.ReadLine();
				string[] pars=parline.Split(',');
				DecodeBIOParameters(m, pars);

				string desc=f.ReadLine();
				m.Description=DecodeString(desc);

				m.CodesCount=0;

				string line;
				while( (line=f.ReadLine())!=null ) 
				{
					string[] par=SplitFields(line);

					MemoryRecord record=new BIOMemoryRecord(m);
					Nice.Systems.Remotes.BIORemote remote=new Nice.Systems.Remotes.BIORemote();

					remote.Code=DecodeUInt(par[1]);
					remote.Description=DecodeString(par[2]);					
					record.Remote=remote;
					record.Notes=DecodeString(par[3]);

					m.AddMemoryRecord(record, false /*RaiseEvents*/);
				}
			}
			return m;
		}

		/// <summary>
		/// After the customer-code check, reads only five fields. The second and third fields each
		/// unpack into two bytes, high byte first, which reverses EncodeBIOParameters: a field of
		/// 773 gives 3 and 5.
		/// </summary>
		private void DecodeBIOParameters(BIOMemory m, string[] pars)
		{
			int customerCode=DecodeInt(pars[0]);
			if( customerCode != BIO_CUSTOMER_CODE_NICE ) 
			{
				throw new Exception ("Invalid Customer Code");
			}

			m.LastCodeUsed=(byte)((DecodeInt(pars[1]) & 0xff00) >> 8);
			m.CodesCount=(byte)(DecodeInt(pars[1]) & 0xff);

			m.LockedValue=(byte)((DecodeInt(pars[2]) & 0xff00) >> 8);
			m.Password_HH=(byte)(DecodeInt(pars[2]) & 0xff);

			m.ChannelsXXX=DecodeInt(pars[3]);
			m.Timer=DecodeInt(pars[4]);
		}

		public bool WriteBIOMemory ( BIOMemory m, string fileName )
		{
			if( !Path.GetExtension(fileName).Equals(BIO_EXT, StringComparison.OrdinalIgnoreCase) ) throw new Exception ("Invalid File Exception" );

			using (StreamWriter f=new StreamWriter(fileName)) 
			{
				//Intestazione
				f.WriteLine(EncodeString(BIO_HEADER)+","+EncodeString("File ")+","+EncodeString(Path.GetFileName(fileName)) );

				//Parametri
				string parline=EncodeBIOParameters(m);
				f.WriteLine(parline);
				
				//Descrizione
				string desc=m.Description.Length>40 ? m.Description.Substring(0,40) : m.Description;
				f.WriteLine(EncodeString(desc));

				//Telecomandi
				for(int i=0; i<=m.LastCodeIndex; i++)
				{
					// BIO records have no Rnd field, unlike FLOR records, so each line has one
					// field fewer.
					Nice.Systems.ControlUnits.BIOMemoryRecord memoryRecord=(Nice.Systems.ControlUnits.BIOMemoryRecord)m.GetMemoryRecord(i);
					string line=EncodeInt(i+1)+",";
					line=line+EncodeUInt(memoryRecord.Code)+",";
					line=line+EncodeString(memoryRecord.Description)+",";
					line=line+EncodeString(memoryRecord.Notes);
					f.WriteLine(line);
				}
			}
			return true;
		}

		private string EncodeBIOParameters ( BIOMemory m )
		{
			string parline=BIO_CUSTOMER_CODE_NICE+",";

			// Packs LastCodeUsed into the high byte and CodesCount into the low byte: 3 and 5 give
			// 3*256+5 = 773.
			parline=parline+(m.LastCodeUsed*256+m.CodesCount)+",";
			parline=parline+(m.LockedValue*256+m.Password_HH)+",";

			parline=parline+m.ChannelsXXX+",";
			parline=parline+m.Timer;

			return parline;
		}
		#endregion
		#endregion

		#region Moon memories
		#region MOT
		private string MOT_HEADER = "MOTNICE VER.01";
		private string MOT_EXT = ".MOT";

		/// <summary>
		/// Reads a .MOT file. No customer code is checked. Record fields use placeholder text for
		/// empty values, which the branches below map back to 0.
		/// </summary>
		public MOTMemory ReadMOTMemory ( string fileName )
		{
			if( !Path.GetExtension(fileName).Equals(MOT_EXT, StringComparison.OrdinalIgnoreCase) ) throw new Exception ("Invalid File Exception" );

			MOTMemory m = (MOTMemory)ControlUnitsFactory.getMoonMemory (CodingTypeEnum.MOT, 0x4, 0x800, false);

			using (StreamReader f=new StreamReader(fileName)) 
			{
				//Intestazione
				f.ReadLine();
				string parline=f.ReadLine();
				string[] pars=parline.Split(',');
				DecodeMOTParameters(m, pars);

				string desc=f.ReadLine();
				m.Description=DecodeString(desc);

				m.CodesCount=0;

				string line;
				while( (line=f.ReadLine())!=null ) 
				{
					string[] par=SplitFields(line);

					MOTMemoryRecord record=new MOTMemoryRecord(m);
					Nice.Systems.Remotes.MOTRemote remote=new Nice.Systems.Remotes.MOTRemote();

					string cons=DecodeString(par[1]);
					// "*" and "-" both mean an Id of 0; the writer always uses "-".
					if( cons.Equals("*") || cons.Equals("-") ) 
					{
						record.Id=0;
					}
					else
					{
						record.Id=DecodeInt(par[1]);
					}

					string code=DecodeString(par[2]);
					// Nine asterisks mark the end of the records: reading stops here and any later
					// lines are ignored.
					if( code.Equals("*********") ) break;
					else if( code.Equals("---------") ) 
					{
						remote.Code=0;
						record.DigitNumber=1;
					}
					else
					{
						remote.Code=DecodeUInt(par[2]);
						// Keeps the number of digits as written, leading zeros included, so
						// WriteMOTMemory can pad the code back: "00123" gives Code 123 and
						// DigitNumber 5.
						record.DigitNumber=DecodeString(par[2]).Length;
					}
					record.Channel1=(DecodeInt(par[3])==1);
					record.Channel2=(DecodeInt(par[4])==1);
					string counter=DecodeString(par[5]);
					if( counter.Equals("###") ) 
					{
						// "###" is read as 1022, and WriteMOTMemory writes 1022 back as "###".
						record.Counter=1022;
					}
					else if( counter.Equals("***") || counter.Equals("---") ) 
					{
						record.Counter=0;
					}
					else 
					{
						record.Counter=DecodeInt(par[5]);
					}
					remote.Description=DecodeString(par[6]);					
					record.Remote=remote;
					record.Notes=DecodeString(par[7]);

					m.AddMemoryRecord(record, false /*RaiseEvents*/);
				}
			}
			return m;
		}

		/// <summary>
		/// Reads fields 2 to 11. Fields 0 and 1, written from LastCodeUsed and CodesCount, are not
		/// read back. Timers are stored with 256 added, so 266 gives 10. The programming password
		/// is rebuilt from two parts as high*65536+low: 2 and 3 give 131075.
		/// </summary>
		private void DecodeMOTParameters(MOTMemory m, string[] pars)
		{
			m.LockedValue=(byte)DecodeInt(pars[2]);
			m.Password=DecodeInt(pars[6]);
			m.Password_HH=(byte)DecodeInt(pars[3]);
			m.ChannelsXXX=DecodeInt(pars[4]);
			m.Timer1=DecodeInt(pars[5])-256;
			m.Timer2=DecodeInt(pars[7])-256;
			m.ProgrammingPassword=(uint)(DecodeInt(pars[8])*256*256+DecodeInt(pars[9]));
			m.DisabledCodes=(ushort)DecodeInt(pars[10]);
			m.Functions=DecodeInt(pars[11]);
		}

		public bool WriteMOTMemory ( MOTMemory m, string fileName )
		{
			if( !Path.GetExtension(fileName).Equals(MOT_EXT, StringComparison.OrdinalIgnoreCase) ) throw new Exception ("Invalid File Exception" );

			using (StreamWriter f=new StreamWriter(fileName))
			{
				//Intestazione
				f.WriteLine(EncodeString(MOT_HEADER)+","+EncodeString("File ")+","+EncodeString(Path.GetFileName(fileName)) );

				//Parametri
				string parline=EncodeMOTParameters(m);
				f.WriteLine(parline);

				//Descrizione
				string desc=m.Description.Length>40 ? m.Description.Substring(0,40) : m.Description;
				f.WriteLine(EncodeString(desc));

				//Telecomandi
				for(int i=0; i<=m.LastCodeIndex; i++)
				{
					Nice.Systems.ControlUnits.MOTMemoryRecord memoryRecord=(Nice.Systems.ControlUnits.MOTMemoryRecord)m.GetMemoryRecord(i);
					string line=EncodeInt(i+1)+",";

					// An Id of 0 is written as "-", which the reader turns back into 0.
					if( memoryRecord.Id==0)  line=line+EncodeString("-")+",";
					else line=line+EncodeInt(memoryRecord.Id)+",";

					// A code of 0 becomes nine dashes. Other codes are padded with zeros to
					// DigitNumber digits, so Code 123 with DigitNumber 5 is written as "00123".
					if( memoryRecord.Code==0 ) line=line+EncodeString("---------")+",";
					else line=line+EncodeString(memoryRecord.Code.ToString().PadLeft(memoryRecord.DigitNumber, '0'))+",";

					line=line+EncodeInt(memoryRecord.Channel1 ? 1:0)+",";
					line=line+EncodeInt(memoryRecord.Channel2 ? 1:0)+",";

					// Mirrors the reader: 0 is written as "---" and 1022 as "###".
					if( memoryRecord.Counter==0 ) line=line+EncodeString("---")+",";
					else if( memoryRecord.Counter==1022 ) line=line+EncodeString("###")+",";
					else line=line+EncodeInt(memoryRecord.Counter)+",";

					line=line+EncodeString(memoryRecord.Description)+",";
					line=line+EncodeString(memoryRecord.Notes);

					f.WriteLine(line);
				}
			}
			return true;
		}
		/// <summary>
		/// Writes twelve fields with no customer code. It adds 256 to each timer and splits the
		/// programming password into its ProgrammingPasswordH and ProgrammingPasswordL parts.
		/// </summary>
		private string EncodeMOTParameters ( MOTMemory m )
		{
			string parline="";
			
			parline=parline+m.LastCodeUsed+",";
			parline=parline+m.CodesCount+",";
			parline=parline+m.LockedValue+",";
			parline=parline+m.Password_HH+",";
			parline=parline+m.ChannelsXXX+",";
			parline=parline+(m.Timer1+256)+",";
			parline=parline+m.Password+",";
			parline=parline+(m.Timer2+256)+",";
			parline=parline+m.ProgrammingPasswordH+",";
			parline=parline+m.ProgrammingPasswordL+",";
			parline=parline+m.DisabledCodes+",";
			parline=parline+m.Functions;

			return parline;
		}
		#endregion

		#region MOM
		private string MOM_HEADER = "MOMNICE VER.01";
		private string MOM_EXT = ".MOM";

		/// <summary>
		/// Reads a .MOM file into a TransponderMemory, which is returned as a MoonMemory. Records
		/// have no Id field and no digit count.
		/// </summary>
		public MoonMemory ReadMOMMemory ( string fileName )
		{
			if( !Path.GetExtension(fileName).Equals(MOM_EXT, StringComparison.OrdinalIgnoreCase) ) throw new Exception ("Invalid File Exception" );

			TransponderMemory m = (TransponderMemory)ControlUnitsFactory.getMoonMemory (CodingTypeEnum.MOM, 0x4, 0x800, false);

			using (StreamReader f=new StreamReader(fileName)) 
			{
				//Intestazione
				f.ReadLine();
				string parline=f.ReadLine();
				string[] pars=parline.Split(',');
				DecodeMOMParameters(m, pars);

				string desc=f.ReadLine();
				m.Description=DecodeString(desc);

				m.CodesCount=0;

				string line;
				while( (line=f.ReadLine())!=null ) 
				{
					string[] par=SplitFields(line);

					TransponderMemoryRecord record=new TransponderMemoryRecord(m);
					Nice.Systems.Remotes.TransponderRemote remote=new Nice.Systems.Remotes.TransponderRemote();

					string code=DecodeString(par[1]);
					// Ten asterisks end the records and ten dashes mean a code of 0, one character
					// more than in the MOT format.
					if( code.Equals("**********") ) break;
					else if( code.Equals("----------") ) 
					{
						remote.Code=0;
					}
					else
					{
						remote.Code=DecodeUInt(par[1]);
					}
					
					record.Channel1=(DecodeInt(par[2])==1);
					record.Channel2=(DecodeInt(par[3])==1);
					string counter=DecodeString(par[4]);
					if( counter.Equals("###") ) 
					{
						record.Counter=1022;
					}
					else if( counter.Equals("***") || counter.Equals("---") ) 
					{
						record.Counter=0;
					}
					else 
					{
						record.Counter=DecodeInt(par[4]);
					}
					remote.Description=DecodeString(par[5]);					
					record.Remote=remote;
					record.Notes=DecodeString(par[6]);

					m.AddMemoryRecord(record, false /*RaiseEvents*/);
				}
			}
			return m;
		}

		/// <summary>
		/// Uses the same positions as the MOT parameters for fields 2 to 7 and field 11, plus the
		/// card type in field 12. Fields 8 to 10 are skipped.
		/// </summary>
		private void DecodeMOMParameters(TransponderMemory m, string[] pars)
		{
			m.LockedValue=(byte)DecodeInt(pars[2]);
			m.Password=DecodeInt(pars[6]);
			m.Password_HH=(byte)DecodeInt(pars[3]);
			m.ChannelsXXX=DecodeInt(pars[4]);
			m.Timer1=DecodeInt(pars[5])-256;
			m.Timer2=DecodeInt(pars[7])-256;
			m.Functions=DecodeInt(pars[11]);
			m.CardTypeAsInt=DecodeInt(pars[12]);
		}

		public bool WriteMOMMemory ( TransponderMemory m, string fileName )
		{
			if( !Path.GetExtension(fileName).Equals(MOM_EXT, StringComparison.OrdinalIgnoreCase) ) throw new Exception ("Invalid File Exception" );

			using (StreamWriter f=new StreamWriter(fileName)) 
			{
				//Intestazione
				f.WriteLine(EncodeString(MOM_HEADER)+","+EncodeString("File ")+","+EncodeString(Path.GetFileName(fileName)) );

				//Parametri
				string parline=EncodeMOMParameters(m);
				f.WriteLine(parline);

				//Descrizione
				string desc=m.Description.Length>40 ? m.Description.Substring(0,40) : m.Description;
				f.WriteLine(EncodeString(desc));

				//Telecomandi
				for(int i=0; i<=m.LastCodeIndex; i++)
				{
					Nice.Systems.ControlUnits.TransponderMemoryRecord memoryRecord=(Nice.Systems.ControlUnits.TransponderMemoryRecord)m.GetMemoryRecord(i);
					string line="";
					// The first two records are labelled " M 1" and " M 2" instead of a plain
					// number. Readers ignore this first field, so the label does not change what
					// is read.
					if( i<2 )
					{
						line="\" M "+(i+1)+"\",";
					}
					else
					{
						line=EncodeInt(i+1)+",";
					}

					// Unlike the MOT format, a nonzero code is written without zero padding.
					if( memoryRecord.Code==0 ) line=line+EncodeString("----------")+",";
					else line=line+EncodeUInt(memoryRecord.Code)+",";

					line=line+EncodeInt(memoryRecord.Channel1 ? 1:0)+",";
					line=line+EncodeInt(memoryRecord.Channel2 ? 1:0)+",";

					if( memoryRecord.Counter==0 ) line=line+EncodeString("---")+",";
					else if( memoryRecord.Counter==1022 ) line=line+EncodeString("###")+",";
					else line=line+EncodeInt(memoryRecord.Counter)+",";

					line=line+EncodeString(memoryRecord.Description)+",";
					line=line+EncodeString(memoryRecord.Notes);

					f.WriteLine(line);
				}
			}
			return true;
		}
		private string EncodeMOMParameters ( TransponderMemory m )
		{
			string parline="";
			
			parline=parline+m.LastCodeUsed+",";
			parline=parline+m.CodesCount+",";
			parline=parline+m.LockedValue+",";
			parline=parline+m.Password_HH+",";
			parline=parline+m.ChannelsXXX+",";
			parline=parline+(m.Timer1+256)+",";
			parline=parline+m.Password+",";
			parline=parline+(m.Timer2+256)+",";
			// Fields 8 to 10 are always 65535, and DecodeMOMParameters does not read them.
			parline=parline+65535+",";
			parline=parline+65535+",";
			parline=parline+65535+",";
			parline=parline+m.Functions+",";
			parline=parline+m.CardTypeAsInt;

			return parline;
		}
		#endregion
		#endregion
	}
}
