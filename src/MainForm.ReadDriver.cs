/*
 * Reads one driver configuration from device memory into a new profile and, if it validates, makes
 * it the form's current profile. ReadProfileFromOT walks the address map held in OTSelected,
 * pulling bytes, words, integers, long values and strings through comPort and decoding them into
 * temp_profile. Enable bits come first, then per-channel and per-feature blocks that are read only
 * when both the device description and the decoded flags call for them. A failed read returns
 * false at once, in most cases after setting read_ot_error_reason, and leaves Profile untouched.
 * Only after ValidateProfile passes is temp_profile copied into Profile and ApplyProfile called;
 * along the way the method also writes driver_changed, last_dimming_option and selected_board.
 */
using System;
using System.Text;
using System.Collections.Generic;
using System.Windows.Forms;
using System.IO.Ports;
using System.Resources;
using System.Reflection;    // For getting version number.
using System.Media;
using System.Data;
using Newtonsoft.Json;		// newly added.
using MathNet.Numerics;  // Added to support Log10 function on large numbers.
using System.Windows.Forms.DataVisualization.Charting;
using System.Drawing;
using System.Drawing.Drawing2D;

namespace OTProgramTool
{
	public partial class MainForm : Form
	{
		
		/// <summary>
		/// Returns true only when every read succeeds and validation passes. On false the caller
		/// should look at read_ot_error_reason, but the power-cycle, programmer flag and counter,
		/// CLE coefficient, end-of-life dim, temperature and custom hex reads return false without
		/// setting it, so it can still hold text from an earlier call.
		/// </summary>
		private bool ReadProfileFromOT()
		{
			 	// Scratch values reused by many reads in turn: val for single bytes, val2 for
			 	// words and multi-byte integers, val3 for the long Lumi fields and str_val for the
			 	// Lumi strings. Each is overwritten by the next read of its kind, so a value must
			 	// be copied out before the next call.
			 	byte	val;
			 	int		val2;
			 	UInt64	val3;
			 	string	str_val;

			 	// All decoding goes into this local profile, so a read that fails part way leaves
			 	// the live Profile as it was; Profile is replaced only at the very end.
			 	OTConfigProfile temp_profile = new OTConfigProfile();  // reset everything.
			 	// driver_changed is cleared at the start of every read attempt, whether or not the
			 	// attempt succeeds.
			 	driver_changed = false;

			 	temp_profile.InitProfile(OTSelected); // reset the profile without destroying the otselected object	
			 												// This gives us a shot at reading a profile in to the same slot.

			 	if (!(comPort.GetWord (OTSelected.CurrentAddress, out temp_profile.SetCurrent)))
			 	{
			 		// The set current word is the first read; if it fails, nothing else is tried.
			 		read_ot_error_reason = "Error Code 1";
			 		return (false);
			 	}


			 	// Layouts with enable bytes pack feature switches as single bits. The else branch
			 	// covers layouts that keep dimming and NTC derating as whole bytes, where any
			 	// nonzero value means on.
			 	if (OTSelected.UseEnableByte1)
			 	{
			 		if (!(comPort.GetByte(OTSelected.EnableByte1Address, out val)))
			 		{
			 			read_ot_error_reason = "Error Code 2";
			 			return (false);
			 		}
			 		// The binary string is only for the console log; e.g. a byte of 5 prints as
			 		// 00000101.
			 		string binary_ser_num = Convert.ToString(val, 2).PadLeft(8, '0');
			 		Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", OTSelected.EnableByte1Address, val, binary_ser_num);
			 		// Each feature's bit index from OTSelected picks its byte: 0 to 7 means this
			 		// first byte, 8 to 15 the second byte read below, and anything else, such as
			 		// -1, leaves the field as InitProfile set it. E.g. an index of 3 tests mask 8,
			 		// so a byte of 0x0C turns that feature on.
			 		if ((0 <= OTSelected.EnableBit0_10VDimming) && (OTSelected.EnableBit0_10VDimming < 8))
			 		{
			 			temp_profile.Use0_10VDimming = ((val & (1 << OTSelected.EnableBit0_10VDimming)) != 0);
			 		}

			 		if ((0 <= OTSelected.EnableBitAstroDIM) && (OTSelected.EnableBitAstroDIM < 8))
			 		{
			 			temp_profile.UseAstroDIM = ((val & (1 << OTSelected.EnableBitAstroDIM)) != 0);
			 		}

			 		if ((0 <= OTSelected.EnableBitConstLumen) && (OTSelected.EnableBitConstLumen < 8))
			 		{
			 			temp_profile.ConstLumenEnabled = ((val & (1 << OTSelected.EnableBitConstLumen)) != 0);
			 		}

			 		if ((0 <= OTSelected.EnableBitEndOfLife) && (OTSelected.EnableBitEndOfLife < 8))
			 		{
			 			temp_profile.EndOfLifeEnabled = ((val & (1 << OTSelected.EnableBitEndOfLife)) != 0);
			 		}

			 		if ((0 <= OTSelected.EnableBitNTCDerate) && (OTSelected.EnableBitNTCDerate < 8))
			 		{
			 			temp_profile.LEDDerateEnabled = ((val & (1 << OTSelected.EnableBitNTCDerate)) != 0);
			 		}

			 		if ((0 <= OTSelected.EnableBitLEDSET) && (OTSelected.EnableBitLEDSET < 8))
			 		{
			 			temp_profile.UseLEDSET = ((val & (1 << OTSelected.EnableBitLEDSET)) != 0);
			 		}

			 		if ((0 <= OTSelected.EnableBitDimToOff) && (OTSelected.EnableBitDimToOff < 8))
			 		{
			 			// Some flags are stored as 0/1 integers rather than booleans; the test
			 			// maps a set bit to 1 and a clear bit to 0.
			 			temp_profile.HasDimToOff = ((val & (1 << OTSelected.EnableBitDimToOff)) == 0) ? 0 : 1;
			 		}

			 		if ((0 <= OTSelected.EnableBitSoftStart) && (OTSelected.EnableBitSoftStart < 8))
			 		{
			 			temp_profile.HasSoftStart = ((val & (1 << OTSelected.EnableBitSoftStart)) == 0) ? 0 : 1;
			 		}

			 		if ((0 <= OTSelected.EnableBitOTP) && (OTSelected.EnableBitOTP < 8))
			 		{
			 			temp_profile.UseOTP = ((val & (1 << OTSelected.EnableBitOTP)) != 0);
			 		}

			 		if ((0 <= OTSelected.EnableBitDALIPower) && (OTSelected.EnableBitDALIPower < 8))
			 		{
			 			temp_profile.DALIdefaultPower = ((val & (1 << OTSelected.EnableBitDALIPower)) == 0) ? 0 : 1;
			 		}

			 		if ((0 <= OTSelected.EnableBitVaux) && (OTSelected.EnableBitVaux < 8))
			 		{
			 			temp_profile.VauxEnable = ((val & (1 << OTSelected.EnableBitVaux)) == 0) ? 0 : 1;
			 		}

			 		if ((0 <= OTSelected.EnableBitLumi) && (OTSelected.EnableBitLumi < 8))
			 		{
			 			// Converting to 0/1 and then comparing with zero gives the same result as
			 			// testing the bit directly.
			 			temp_profile.UseLumiDIM = (((val & (1 << OTSelected.EnableBitLumi)) == 0) ? 0 : 1) != 0;
			 		}

			 		if ((0 <= OTSelected.EnableBitTW) && (OTSelected.EnableBitTW < 8))
			 		{
			 			// TWmode is decoded only from this first enable byte, and CLEmode is
			 			// looked at only when the TW bit index falls in this byte's range.
			 			temp_profile.TWmode = ((val & (1 << OTSelected.EnableBitTW)) == 0) ? 0 : 1;

			 			if ((0 <= OTSelected.EnableBitCLE) && (OTSelected.EnableBitCLE < 8))
			 			{
			 				// CLEmode becomes 1 only when its bit is set and TWmode is 1; with TW
			 				// off it is forced to 0 even if the CLE bit is set, so CLE never shows
			 				// as on without TW.
			 				temp_profile.CLEmode = ((val & (1 << OTSelected.EnableBitCLE)) == 0) || (temp_profile.TWmode == 0) ? 0 : 1;
			 			}
			 		}


			 		// DALI-capable drivers always count as dimming enabled here. When the second
			 		// enable byte is also used, this value is recomputed there.
			 		temp_profile.DimmingEnabled = temp_profile.Use0_10VDimming || temp_profile.UseAstroDIM || (OTSelected.HasDALI);
			 	}
			 	else
			 	{
			 		// Either dimming capability makes the single dimming-mode byte decide
			 		// DimmingEnabled; e.g. a byte of 2 still counts as on.
			 		if ((OTSelected.HasDimming) || (OTSelected.Has0_10VDimming))
			 		{
			 			if (!(comPort.GetByte(OTSelected.DimmingModeAddress, out val)))
			 			{
			 				read_ot_error_reason = "Error Code 3";
			 				return false;
			 			}
			 			temp_profile.DimmingEnabled = (val != 0);
			 		}
			 		if (OTSelected.HasNTCDerating)
			 		{
			 			if (!(comPort.GetByte(OTSelected.NTCDerateEnableAddress, out val)))
			 			{
			 				read_ot_error_reason = "Error Code 4";
			 				return false;
			 			}
			 			temp_profile.LEDDerateEnabled = (val != 0);
			 		}
			 	}
			 	// The second enable byte sits at the address after the first and is read whenever
			 	// UseEnableByte2 is set, even if UseEnableByte1 is not. Bit indexes 8 to 15 are
			 	// shifted down by 8, e.g. index 10 tests mask 4 in this byte. Because the two
			 	// index ranges do not overlap, each feature is decoded from one byte only.
			 	if (OTSelected.UseEnableByte2)
			 	{
			 		if (!(comPort.GetByte(OTSelected.EnableByte1Address + 1, out val)))
			 		{
			 			// A failure here reports the same reason text as the first enable byte.
			 			read_ot_error_reason = "Error Code 2";
			 			return false;
			 		}

			 		if ((7 < OTSelected.EnableBit0_10VDimming) && (OTSelected.EnableBit0_10VDimming < 16))
			 		{
			 			temp_profile.Use0_10VDimming = ((val & (1 << (OTSelected.EnableBit0_10VDimming - 8))) != 0);
			 		}

			 		if ((7 < OTSelected.EnableBitAstroDIM) && (OTSelected.EnableBitAstroDIM < 16))
			 		{
			 			temp_profile.UseAstroDIM = ((val & (1 << (OTSelected.EnableBitAstroDIM - 8))) != 0);
			 		}


			 		// Sensor dimming and internal NTC derating are decoded only from this second
			 		// byte.
			 		if ((7 < OTSelected.EnableBitSensorDIM) && (OTSelected.EnableBitSensorDIM < 16))
			 		{
			 			temp_profile.UseSensorDIM = ((val & (1 << (OTSelected.EnableBitSensorDIM - 8))) != 0);
			 		}

			 		if ((7 < OTSelected.EnableBitConstLumen) && (OTSelected.EnableBitConstLumen < 16))
			 		{
			 			temp_profile.ConstLumenEnabled = ((val & (1 << (OTSelected.EnableBitConstLumen - 8))) != 0);
			 		}

			 		if ((7 < OTSelected.EnableBitEndOfLife) && (OTSelected.EnableBitEndOfLife < 16))
			 		{
			 			temp_profile.EndOfLifeEnabled = ((val & (1 << (OTSelected.EnableBitEndOfLife - 8))) != 0);
			 		}

			 		if ((7 < OTSelected.EnableBitNTCDerate) && (OTSelected.EnableBitNTCDerate < 16))
			 		{
			 			temp_profile.LEDDerateEnabled = ((val & (1 << (OTSelected.EnableBitNTCDerate - 8))) != 0);
			 		}

			 		if ((7 < OTSelected.EnableBitInternalNTCDerate) && (OTSelected.EnableBitInternalNTCDerate < 16))
			 		{
			 			temp_profile.InternalNTCDerateEnabled = ((val & (1 << (OTSelected.EnableBitInternalNTCDerate - 8))) != 0);
			 		}

			 		if ((7 < OTSelected.EnableBitLEDSET) && (OTSelected.EnableBitLEDSET < 16))
			 		{
			 			temp_profile.UseLEDSET = ((val & (1 << (OTSelected.EnableBitLEDSET - 8))) != 0);
			 		}

			 		if ((7 < OTSelected.EnableBitDimToOff) && (OTSelected.EnableBitDimToOff < 16))
			 		{
			 			temp_profile.HasDimToOff = ((val & (1 << (OTSelected.EnableBitDimToOff - 8))) == 0) ? 0 : 1;
			 		}

			 		if ((7 < OTSelected.EnableBitSoftStart) && (OTSelected.EnableBitSoftStart < 16))
			 		{
			 			temp_profile.HasSoftStart = ((val & (1 << (OTSelected.EnableBitSoftStart - 8))) == 0) ? 0 : 1;
			 		}

			 		if ((7 < OTSelected.EnableBitOTP) && (OTSelected.EnableBitOTP < 16))
			 		{
			 			temp_profile.UseOTP = ((val & (1 << (OTSelected.EnableBitOTP - 8))) != 0);
			 		}

			 		if ((7 < OTSelected.EnableBitDALIPower) && (OTSelected.EnableBitDALIPower < 16))
			 		{
			 			temp_profile.DALIdefaultPower = ((val & (1 << (OTSelected.EnableBitDALIPower - 8))) == 0) ? 0 : 1;
			 		}
			 		// When EnableBitDALIMode falls in this byte, the DALI curve type comes from
			 		// this bit. The DALI block below reads its own type byte only when that index
			 		// is -1.
			 		if ((7 < OTSelected.EnableBitDALIMode) && (OTSelected.EnableBitDALIMode < 16))
			 		{
			 			temp_profile.DALIdefaultType = ((val & (1 << (OTSelected.EnableBitDALIMode - 8))) == 0) ? 0 : 1;
			 		}
			 		if ((7 < OTSelected.EnableBitVaux) && (OTSelected.EnableBitVaux < 16))
			 		{
			 			temp_profile.VauxEnable = ((val & (1 << (OTSelected.EnableBitVaux - 8))) == 0) ? 0 : 1;
			 		}

			 		if ((7 < OTSelected.EnableBitLumi) && (OTSelected.EnableBitLumi < 16))
			 		{
			 			temp_profile.UseLumiDIM = (((val & (1 << (OTSelected.EnableBitLumi - 8))) == 0) ? 0 : 1) != 0;
			 		}

			 			Console.WriteLine("DALI MODE READ: {0}",temp_profile.DALIdefaultType);
			 		// Logs bit 2 of this byte, which prints as 0 or 4.
			 		Console.WriteLine(val & 4);
			 		string binary_ser_num = Convert.ToString(val, 2).PadLeft(8, '0');
			 		Console.WriteLine("Address:{0} Value:{1} binary_ser_num:{2}", OTSelected.EnableByte1Address + 1, val, binary_ser_num);
			 		// Recomputed with sensor dimming included, replacing the value set after the
			 		// first byte.
			 		temp_profile.DimmingEnabled = (temp_profile.Use0_10VDimming || temp_profile.UseAstroDIM || temp_profile.UseSensorDIM || (OTSelected.HasDALI));
			 	}

			 	// A CurrentAddress2 above -1 marks a layout with a second output current. The
			 	// power-cycle mode and the programmer flag and counter bytes are read only in that
			 	// case and are stored as the raw bytes.
			 	if (OTSelected.CurrentAddress2 > -1)
			 	{
			 		// SetCurrent2 has its own reason code, 1.1, which the tunable-white reads
			 		// below reuse.
			 		if (!(comPort.GetWord (OTSelected.CurrentAddress2, out temp_profile.SetCurrent2)))
			 		{
			 			read_ot_error_reason = "Error Code 1.1";
			 			return (false);
			 		}

			 		if (!(comPort.GetByte(OTSelected.PowerCycleModeAddress, out val)))
			 		{
			 			return (false);
			 		}

			 		temp_profile.PowerCycleMode = val;

			 		if (!(comPort.GetByte(OTSelected.OT_Programmer_FlagAddress ,out val)))
			 		{
			 			return false;
			 		}

			 		temp_profile.OT_Programmer_Flag = val;

			 		if (!(comPort.GetByte(OTSelected.OT_Programmer_CounterAddress, out val)))
			 		{
			 			return false;
			 		}

			 		temp_profile.OT_Programmer_Counter = val;
			 	}
			 	// Tunable-white data is read only for two-channel layouts with TWmode 1, and
			 	// TWmode can only have come from the first enable byte.
			 	if ((OTSelected.CurrentAddress2 > -1)&&(temp_profile.TWmode == 1))
			 	{
			 		// Shared out value for the CLE words; each one is copied into its profile
			 		// field right after its read.
			 		int TWStatus;


			 		if (!(comPort.GetWord (OTSelected.TW_TcPhWAddress, out temp_profile.TW_TcPhW)))
			 		{
			 			read_ot_error_reason = "Error Code 1.1";
			 			return (false);
			 		}

			 		if (!(comPort.GetWord (OTSelected.TW_TcPhCAddress, out temp_profile.TW_TcPhC)))
			 		{
			 			read_ot_error_reason = "Error Code 1.1";
			 			return (false);
			 		}

			 		// With CLE on, a fixed set of coefficient and temperature words is read.
			 		// Otherwise the board identity and string count are read and looked up in the
			 		// board list.
			 		if (temp_profile.CLEmode == 1)
			 		{
			 			if (!(comPort.GetWord(OTSelected.TW_K0_WW_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_K0_WW_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_K1_WW_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_K1_WW_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_K2_WW_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_K2_WW_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_K3_WW_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_K3_WW_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_K0_CW_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_K0_CW_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_K1_CW_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_K1_CW_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_K2_CW_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_K2_CW_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_K3_CW_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_K3_CW_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_Mean_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_Mean_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_Std_CLEAddress, out TWStatus))) { return false; }
			 			temp_profile.TW_Std_CLE = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_CLE_Tc0Address, out TWStatus))) { return false; }
			 			// The first four CCT words go straight into TW_CCT_CLE[0] to [3] with no
			 			// check.
			 			temp_profile.TW_CCT_CLE[0] = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_CLE_Tc1Address, out TWStatus))) { return false; }
			 			temp_profile.TW_CCT_CLE[1] = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_CLE_Tc2Address, out TWStatus))) { return false; }
			 			temp_profile.TW_CCT_CLE[2] = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_CLE_Tc3Address, out TWStatus))) { return false; }
			 			temp_profile.TW_CCT_CLE[3] = TWStatus;
			 			if (!(comPort.GetWord(OTSelected.TW_CLE_Tc4Address, out TWStatus))) { return false; }

			 			// The fifth and sixth CCT words double as switches. A stored 0 means that
			 			// point is unused, so EnCLE_Curr5 or EnCLE_Curr6 becomes 0; any nonzero
			 			// value is kept and sets the flag to 1.
			 			if (TWStatus != 0)
			 			{
			 				temp_profile.TW_CCT_CLE[4] = TWStatus;
			 				temp_profile.EnCLE_Curr5 = 1;
			 			}
			 			else
			 			{
			 				temp_profile.TW_CCT_CLE[4] = TWStatus;
			 				temp_profile.EnCLE_Curr5 = 0;
			 			}

			 			if (!(comPort.GetWord(OTSelected.TW_CLE_Tc5Address, out TWStatus))) { return false; }

			 			if (TWStatus != 0)
			 			{
			 				temp_profile.TW_CCT_CLE[5] = TWStatus;
			 				temp_profile.EnCLE_Curr6 = 1;
			 			}
			 			else
			 			{
			 				temp_profile.TW_CCT_CLE[5] = TWStatus;
			 				temp_profile.EnCLE_Curr6 = 0;
			 			}
			 		}
			 		else
			 		{
			 			int TWBrdnum = 0;
			 			byte TWBrdnumDigit5;

			 			// The board ID is split over a word at LE_NeadAddress and one more byte
			 			// two addresses later.
			 			if (!(comPort.GetWord (OTSelected.LE_NeadAddress, out TWBrdnum)))
			 			{
			 				read_ot_error_reason = "Error Code 1.1";
			 				return (false);
			 			}

			 			if (!(comPort.GetByte (OTSelected.LE_NeadAddress + 2, out TWBrdnumDigit5)))
			 			{
			 				read_ot_error_reason = "Error Code 1.1";
			 				return (false);
			 			}

			 			// The ID is built by joining the decimal text of the word and the byte,
			 			// not by arithmetic. A word of 1234 and a byte of 5 give 12345, while a
			 			// byte of 12 would give 123412.
			 			int Led_board_id_read = Convert.ToInt32(Convert.ToString(TWBrdnum) + Convert.ToString(TWBrdnumDigit5));
			 			temp_profile.TWSelectedBoardNaed = Led_board_id_read;


			 			// Lookup is by the decimal string of the ID. A board that is not in the list
			 			// fails the read, as its string count is unknown.
			 			if (!led_board_list_obj.boards_dict.ContainsKey(temp_profile.TWSelectedBoardNaed.ToString()))
			 			{
			 				read_ot_error_reason = "Error Code TW1";
			 				return (false);
			 			}
			 			// The key was just shown to exist, so this loop sets selected_board to
			 			// that board's details. selected_board is a form field, so the choice
			 			// stays in place after the method returns, even if a later step fails.
			 			foreach (KeyValuePair<String, LEDboardDetails> kvp in led_board_list_obj.boards_dict)
			 			{
			 				if (temp_profile.TWSelectedBoardNaed.ToString().Equals(kvp.Key))
			 				{
			 					selected_board = kvp.Value;
			 				}
			 			} // foreach

			 			int str_nums = 0;

			 			//TWnumBoards
			 			if (!(comPort.GetWord(OTSelected.TW_NumberStrAddress, out str_nums)))
			 			{
			 				read_ot_error_reason = "Error Code 1.1";
			 				return (false);
			 			}
			 			// The driver stores a total string count; dividing by the board's strings
			 			// per colour gives the board count, e.g. 6 strings at 2 per colour gives
			 			// 3.
			 			temp_profile.TWnumBoards = str_nums / selected_board.numStringsPerColor;

			 			if (!(comPort.GetWord(OTSelected.TW_MaxLumenAddress, out temp_profile.TWmaxLumens)))
			 			{
			 				read_ot_error_reason = "Error Code 1.1";
			 				return (false);
			 			}


			 		} //End if (temp_profile.CLEmode == 1)
			 	}



			 	// Each dimming block below sets last_dimming_option, so when several apply, the
			 	// last one to run wins, in the order AstroDIM, SensorDIM, 0-10V, DALI.
			 	if ((temp_profile.UseAstroDIM) && (OTSelected.HasAstroDIM))
			 	{
			 		// AstroDIM.
			 		last_dimming_option = DimOptions.AstroDIM;
			 		// The nominal level and the four step levels are raw bytes copied as read.
			 		if (!comPort.GetByte(OTSelected.AsLevnomAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code AS1";
			 			return false;
			 		}
			 		temp_profile.as_levnom = val;
			 		Console.WriteLine("AsLevnom: " + val.ToString());
			 		if (!comPort.GetByte(OTSelected.AsLev1Address, out val))
			 		{
			 			read_ot_error_reason = "Error Code AS2";
			 			return false;
			 		}
			 		temp_profile.as_lev1 = val;
			 		Console.WriteLine("AsLev1Address: " + val.ToString());
			 		if (!comPort.GetByte(OTSelected.AsLev2Address, out val))
			 		{
			 			read_ot_error_reason = "Error Code AS3";
			 			return false;
			 		}
			 		temp_profile.as_lev2 = val;
			 		Console.WriteLine("AsLev2Address: " + val.ToString());
			 		if (!comPort.GetByte(OTSelected.AsLev3Address, out val))
			 		{
			 			read_ot_error_reason = "Error Code AS4";
			 			return false;
			 		}
			 		temp_profile.as_lev3 = val;
			 		Console.WriteLine("AsLev3Address: " + val.ToString());
			 		if (!comPort.GetByte(OTSelected.AsLev4Address, out val))
			 		{
			 			read_ot_error_reason = "Error Code AS5";
			 			return false;
			 		}
			 		temp_profile.as_lev4 = val;
			 		Console.WriteLine("AsLev4Address: " + val.ToString());

			 		int temp_time = 0;
			 		if (!comPort.GetWord(OTSelected.AsDIMStartAddress, out temp_time))
			 		{
			 			read_ot_error_reason = "Error Code AS6";
			 			return false;
			 		}
			 		// The start word is shifted down by 65536, so any word up to 65535 gives a
			 		// negative start; e.g. 65476 becomes -60.
			 		temp_profile.as_DIMStart = temp_time - 65536;
			 		Console.WriteLine("AsDIMStartAddress: " + temp_profile.as_DIMStart.ToString());

			 		if (!comPort.GetByte(OTSelected.AsDIMDur1Address, out val))
			 		{
			 			read_ot_error_reason = "Error Code AS7";
			 			return false;
			 		}
			 		// Durations are stored halved in one byte and doubled here, e.g. 45 becomes
			 		// 90, so the range is 0 to 510 in steps of 2.
			 		temp_profile.as_DIMDur1 = val * 2;
			 		Console.WriteLine("AsDIMDur1Address: " + temp_profile.as_DIMDur1.ToString());

			 		if (!comPort.GetByte(OTSelected.AsDIMDur2Address, out val))
			 		{
			 			read_ot_error_reason = "Error Code AS8";
			 			return false;
			 		}
			 		temp_profile.as_DIMDur2 = val * 2;
			 		Console.WriteLine("AsDIMDur2Address: " + temp_profile.as_DIMDur2.ToString());

			 		if (!comPort.GetByte(OTSelected.AsDIMDur3Address, out val))
			 		{
			 			read_ot_error_reason = "Error Code AS9";
			 			return false;
			 		}
			 		temp_profile.as_DIMDur3 = val * 2;
			 		Console.WriteLine("AsDIMDur3Address: " + temp_profile.as_DIMDur3.ToString());
			 	} // if ((temp_profile.UseAstroDIM) && (OTSelected.HasAstroDIM)) 

			 	// Sensor dimming needs both the flag from the second enable byte and driver
			 	// support.
			 	if ((temp_profile.UseSensorDIM) && (OTSelected.HasSensorDIM))
			 	{
			 		last_dimming_option = DimOptions.SensorDIM;

			 		if (!comPort.GetWord(OTSelected.SensorDIMOptionAddress, out val2))
			 		{
			 			read_ot_error_reason = "Error Code Sensor DIM option.";
			 			return false;
			 		}

			 		// Two option bits of the same word give the polarity and output-off switches;
			 		// e.g. with a bit index of 1, a word of 2 sets that option.
			 		temp_profile.UseSensorReversePolarity = ((val2 & (1 << OTSelected.SensorDIMOptionBit_ReversePolarity)) > 0);
			 		Console.WriteLine("SensorReversePolarity: " + temp_profile.UseSensorReversePolarity.ToString());
			 		temp_profile.UseSensorOutputOff = ((val2 & (1 << OTSelected.SensorDIMOptionBit_OutputOff)) > 0);
			 		Console.WriteLine("SensorOutputOff: " + temp_profile.UseSensorOutputOff.ToString());

			 		if (!comPort.GetByte(OTSelected.SensorOnDIMLevelAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code SensorOnDIMLevel.";
			 			return false;
			 		}
			 		temp_profile.SensorOnDimLevel = val;
			 		Console.WriteLine("SensorOnDIMLevel: " + val.ToString());

			 		if (!comPort.GetByte(OTSelected.SensorOffDIMLevelAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code SensorOffDIMLevel";
			 			return false;
			 		}
			 		temp_profile.SensorOffDimLevel = val;
			 		Console.WriteLine("SensorOffDIMLevel: " + val.ToString());

			 		if (!comPort.GetByte(OTSelected.SensorActiveFadeTimeAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code SensorActiveFadeTime.";
			 			return false;
			 		}
			 		temp_profile.SensorActiveFadeTime = val;
			 		Console.WriteLine("SensorActiveFadeTime: " + val.ToString());

			 		if (!comPort.GetByte(OTSelected.SensorInactiveFadeTimeAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code SensorInactiveFadeTime.";
			 			return false;
			 		}
			 		temp_profile.SensorInactiveFadeTime = val;
			 		Console.WriteLine("SensorInactiveFadeTime: " + val.ToString());

			 		// Unlike the byte-sized fade times, the hold time is a whole word.
			 		if (!comPort.GetWord(OTSelected.SensorInactiveHoldTimeAddress, out val2))
			 		{
			 			read_ot_error_reason = "Error Code SensorInactiveFadeTime.";
			 			return false;
			 		}
			 		temp_profile.SensorInactiveHoldTime = val2;
			 		Console.WriteLine("SensorInactiveHoldTime: " + val2.ToString());

			 		// The switch-off time is read only when output-off was decoded as on just
			 		// above.
			 		if (temp_profile.UseSensorOutputOff)
			 		{
			 			if (!comPort.GetWord(OTSelected.SensorSwitchOffTimeAddress, out val2))
			 			{
			 				read_ot_error_reason = "Error Code SSensorSwitchOffTime.";
			 				return false;
			 			}
			 			temp_profile.SensorSwitchOffTime = val2;
			 			Console.WriteLine("SensorSwitchOffTime: " + val2.ToString());
			 		}
			 	}

			 	// Identification data is read only when the driver supports it and its enable bit
			 	// was set. Each field has its own error text, and the two strings are read at
			 	// fixed lengths of 60 and 24.
			 	if ((OTSelected.HasLumiDIM) && (temp_profile.UseLumiDIM))
			 	{
			 		if (!comPort.GetULONG(OTSelected.LumiGTINAddress, out val3, 6, 0))
			 		{
			 			read_ot_error_reason = "Error Code LumiGTIN.";
			 			return false;
			 		}
			 		temp_profile.Lumi_GTIN = val3;

			 		if (!comPort.GetULONG(OTSelected.LumiIDAddress, out val3, 8, 0))
			 		{
			 			read_ot_error_reason = "Error Code LumiID.";
			 			return false;
			 		}
			 		temp_profile.Lumi_ID = val3;

			 		if (!comPort.GetString(OTSelected.LumiAdditionalInfoAddress, 60, out str_val))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Additional Info.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Add_Info = str_val;


			 		if (!comPort.GetString(OTSelected.LumiColorAddress, 24, out str_val))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Color Info.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Color = str_val;

			 		if (!comPort.GetByte(OTSelected.LumiLightDistTypeAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Type.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Light_Dist_Type = val;

			 		if (!comPort.GetByte(OTSelected.LumiWeekAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Week.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Week = val;

			 		if (!comPort.GetByte(OTSelected.LumiYearAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Year.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Year = val;

			 		if (!comPort.GetByte(OTSelected.LumiColorIndexAddress, out val))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Color Index.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Color_Index = val;

			 		// The numeric Lumi fields use GetInt with a count of 2, except the light
			 		// output, which passes 3.
			 		if (!comPort.GetInt(OTSelected.LumiMinVoltageAddress, out val2, 2, 0))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Minimum Voltage.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Min_Voltage = val2;

			 		if (!comPort.GetInt(OTSelected.LumiMaxVoltageAddress, out val2, 2, 0))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Maximum Voltage.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Max_Voltage = val2;

			 		if (!comPort.GetInt(OTSelected.LumiInputPowerAddress, out val2, 2, 0))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Input Power.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Input_Power = val2;

			 		if (!comPort.GetInt(OTSelected.LumiMinDimLevelAddress, out val2, 2, 0))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Min Dim Level.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Min_Dim_Level = val2;

			 		if (!comPort.GetInt(OTSelected.LumiLightOutputAddress, out val2, 3, 0))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Light Output.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Nom_Light_Output = val2;

			 		if (!comPort.GetInt(OTSelected.LumiColorTempratureAddress, out val2, 2, 0))
			 		{
			 			read_ot_error_reason = "Error Code Lumi Color Temprature.";
			 			return false;
			 		}
			 		temp_profile.Lumi_Color_Temprature = val2;
			 	}


			 	// 0-10V settings need both driver support and the decoded enable bit.
			 	if ((OTSelected.Has0_10VDimming)&&(temp_profile.Use0_10VDimming))
			 	{
			 		last_dimming_option = DimOptions.Zero2Ten;
			 		val2 = 0;

			 		// if we have AbsMinCurrent (floor).
			 		if (OTSelected.AbsMinCurrentAddress > -1)
			 		{
			 			if (!comPort.GetWord (OTSelected.AbsMinCurrentAddress, out val2))
			 			{
			 				read_ot_error_reason = "Error Code Current Floor";
			 				return (false);
			 			}

			 			// The floor word is matched against constants from OTSelected. Zero or
			 			// AbsMinCurrentTrue1 gives mode 1, AbsMinCurrent gives mode 0, and any
			 			// other value leaves AbsMinCurrentMode as it was.
			 			if (val2 == OTSelected.AbsMinCurrentTrue1 || val2 == 0)
			 			{
			 				temp_profile.AbsMinCurrentMode = 1;
			 			}
			 			else if (val2 == OTSelected.AbsMinCurrent)
			 			{
			 				temp_profile.AbsMinCurrentMode = 0;
			 			}
			 		}

			 		// The minimum dimming word is always read. For mode 0, on layouts with a user
			 		// dim level address, that word is then read and replaces it before scaling.
			 		if (!(comPort.GetWord (OTSelected.MinDimmingLevelAddress, out val2)))
			 		{
			 			read_ot_error_reason = "Error Code 5";
			 			return (false);
			 		}

			 		if ((OTSelected.AbsMinCurrent_UserDimLevelAddress > -1) && (temp_profile.AbsMinCurrentMode == 0) )
			 		{
			 			// This is done for old 2.4 firmware.
			 			if (!(comPort.GetWord (OTSelected.AbsMinCurrent_UserDimLevelAddress, out val2)))
			 			{
			 				read_ot_error_reason = "Error Code 5.01 User Dim Level";
			 				return (false);
			 			}
			 		}
			 		
			 		// Converts the raw word to a percentage of Dim_0_10V_100PER_Factor, rounded to
			 		// 2 decimals with halves going away from zero. E.g. a word equal to half the
			 		// factor gives 50.00, and one equal to the factor gives 100.00.
			 		temp_profile.DimmingMinLevel =Math.Round((100.0*val2/OTSelected.Dim_0_10V_100PER_Factor),2,MidpointRounding.AwayFromZero);
			 		Console.WriteLine ("DimmingMinLevel: " + OTSelected.MinDimmingLevelAddress  + " " + temp_profile.DimmingMinLevel);
			 	}

				// DALI is skipped when AstroDIM is on. When it runs, it forces DimmingEnabled to
				// true whatever the enable bytes said.
				if ((OTSelected.HasDALI) && (!temp_profile.UseAstroDIM))
			 	{
			 		last_dimming_option = DimOptions.DALI;
			 		double DALI_val = 0;
			 		if (OTSelected.EnableBitDALIMode == -1)
			 		{
			 			if (!(comPort.GetByte (OTSelected.DaliDimmingTypeAddress, out val)))
			 			{
			 				Console.WriteLine("Error Code DALI1: " + OTSelected.DaliDimmingTypeAddress);
			 				read_ot_error_reason = "Error Code DALI1";
			 				return (false);
			 			}
			 			temp_profile.DALIdefaultType = val;
			 		}

			 		temp_profile.DimmingEnabled = true; // DALI is an inherently dimming profile.

			 		if (!(comPort.GetByte (OTSelected.DaliDimmingValueAddress, out val)))
			 		{
			 			Console.WriteLine("Error Code DALI2: " + OTSelected.DaliDimmingValueAddress);
			 			read_ot_error_reason = "Error Code DALI1";
			 			return (false);
			 		}

			 		if (temp_profile.DALIdefaultType == 0) // if logarithmic
			 		{
			 			// Logarithmic curve: the byte is raised to at least 85 and mapped by
			 			// 10^((3*val-256)/253). E.g. 254 gives 10^2 = 100, and 85 gives about
			 			// 0.99, which converts to 1.
			 			if(val < 85)
			 			{
			 				val = 85; // We can't allow it to go below 85, otherwise dimming will end up with current as 0 mA
			 			}
			 			DALI_val= Math.Pow(10, (3*val-256)/253.0);
			 		}
			 		else if (temp_profile.DALIdefaultType == 1) // if linear.
			 		{
			 			// Linear curve: the byte is raised to at least 3 and mapped on a straight
			 			// line. E.g. 255 gives about 101.39, stored as 101, and 3 gives about
			 			// 0.996, stored as 1.
			 			if(val < 3)
			 			{
			 				val = 3; // We can't allow it to go below 3/255, otherwise dimming will end up with current as 0 mA
			 			}
			 			DALI_val = 0.398406374501992*val - 0.199203187250996;
			 		}

			 		// Any type other than 0 or 1 leaves DALI_val at 0. Convert.ToInt32 rounds to
			 		// the nearest integer, and halves go to the even one.
			 		temp_profile.DALIdefaultValue = Convert.ToInt32(DALI_val);
			 	}

					// NTC derate values are read only when the driver supports them and derating
					// was decoded as on. NTCDeratingBehavior picks how the stored words become
					// resistances and a level; any behavior other than 0 to 3 reads nothing here.
					if (OTSelected.HasNTCDerating)
					{
						if (temp_profile.LEDDerateEnabled)
						{
							if (OTSelected.NTCDeratingBehavior == 1)
							{
							// MD: WORD, Starting R0 of derate range
							int precision = 1;
							if (!(comPort.GetWord(OTSelected.NTCDerateStartAddress, out val2)))
							{
								read_ot_error_reason = "Error Code 6.1";
								return (false);
							}

							// Behavior 1 turns the word into 33683.7 / (word - 2277), rounded to
							// one decimal. E.g. a word of 5646 gives 33683.7 / 3369, about 9.998,
							// stored as 10.0. A word of exactly 2277 divides by zero in floating
							// point and gives infinity rather than an exception.
							temp_profile.LEDDerateStartR = 33683.7 / (val2 - 2277);

							temp_profile.LEDDerateStartR = Math.Round(temp_profile.LEDDerateStartR, precision);

							// MD: WORD, Ending R0 of derate range
							if (!(comPort.GetWord(OTSelected.NTCDerateEndAddress, out val2)))
							{
								read_ot_error_reason = "Error Code 7.1";
								return (false);
							}

							temp_profile.LEDDerateEndR = 33683.7 / (val2 - 2277);
							temp_profile.LEDDerateEndR = Math.Round(temp_profile.LEDDerateEndR, precision);

							// MD: WORD, Temperature derate target - what do we derate to?
							if (!(comPort.GetWord(OTSelected.NTCDerateMinLevelAddress, out val2)))
							{
								read_ot_error_reason = "Error Code 8.1";
								return (false);
							}

							// The target level word is a fraction of 32768 turned into a whole
							// percent; e.g. 16384 gives 50.
							temp_profile.LEDDerateMinLevel = (int)(Math.Round((val2 * 100) / 32768.0));
							}
							else if (OTSelected.NTCDeratingBehavior == 0 ||
							OTSelected.NTCDeratingBehavior == 2 || OTSelected.NTCDeratingBehavior == 3)
							{
								int precision = 1;
								if (!(comPort.GetWord(OTSelected.NTCDerateStartAddress, out val2)))
								{
									read_ot_error_reason = (OTSelected.NTCDeratingBehavior == 0) ? "Error Code 6" : "Error Code 6.2";
									return (false);
								}
								// Calculate the temp_profile.NTCDerateStartR
								if(OTSelected.NTCDeratingBehavior == 0)
								{
									// Behavior 0 keeps its value in the upper bits of the word, so
									// shifting right by 6 brings it into the 0 to 1023 range used
									// as the full scale; e.g. 32768 becomes 512.
									val2 = val2 >> 6;   // shift back
									// All three behaviors use raw * NTCDeratePullupR / (full scale
									// - raw), with a full scale of 1023, 65535 or 96991.8 for
									// behaviors 0, 2 and 3. A raw value equal to the full scale
									// makes the divisor zero.
									temp_profile.LEDDerateStartR = (val2 * OTSelected.NTCDeratePullupR) / (1023 - val2);
									temp_profile.LEDDerateStartR = Math.Round(temp_profile.LEDDerateStartR, precision);
								}
								else if(OTSelected.NTCDeratingBehavior == 2)
								{
									temp_profile.LEDDerateStartR = (val2 * OTSelected.NTCDeratePullupR) / (65535 - val2);
									temp_profile.LEDDerateStartR = Math.Round(temp_profile.LEDDerateStartR, precision);
								}
										else if(OTSelected.NTCDeratingBehavior == 3)
										{
											temp_profile.LEDDerateStartR = (val2 * OTSelected.NTCDeratePullupR) / (96991.8 - val2);
											temp_profile.LEDDerateStartR = Math.Round(temp_profile.LEDDerateStartR, precision);
										}

								// The end resistance goes through the same per-behavior conversion
								// as the start, with its own reason codes.
								if (!(comPort.GetWord(OTSelected.NTCDerateEndAddress, out val2)))
								{
									read_ot_error_reason = (OTSelected.NTCDeratingBehavior == 0) ? "Error Code 7" : "Error Code 7.2";
									return (false);
								}
								if(OTSelected.NTCDeratingBehavior == 0)
								{
									val2 = val2 >> 6;   // shift back
									temp_profile.LEDDerateEndR = (val2 * OTSelected.NTCDeratePullupR) / (1023 - val2);
									temp_profile.LEDDerateEndR = Math.Round(temp_profile.LEDDerateEndR, precision);
								}
								else if(OTSelected.NTCDeratingBehavior == 2)
								{
									temp_profile.LEDDerateEndR = (val2 * OTSelected.NTCDeratePullupR) / (65535 - val2);
									temp_profile.LEDDerateEndR = Math.Round(temp_profile.LEDDerateEndR, precision);
								}
										else if(OTSelected.NTCDeratingBehavior == 3)
										{
											temp_profile.LEDDerateEndR = (val2 * OTSelected.NTCDeratePullupR) / (96991.8 - val2);
											temp_profile.LEDDerateEndR = Math.Round(temp_profile.LEDDerateEndR, precision);
										}

								// Now find the truncated profile.
								if (!(comPort.GetWord(OTSelected.NTCDerateMinLevelAddress, out val2)))
								{
									read_ot_error_reason = (OTSelected.NTCDeratingBehavior == 0) ? "Error Code 8" : "Error Code 8.2";
									return (false);
								}
								// Behavior 0 scales the min level word against 1023, e.g. 512
								// gives 50. Behaviors 2 and 3 scale against 2^15, e.g. 16384 gives
								// 50.
								if(OTSelected.NTCDeratingBehavior == 0)
								{
									temp_profile.LEDDerateMinLevel = (int) (Math.Round(val2 * 100.0 / 1023.0));
								}
								else if(OTSelected.NTCDeratingBehavior == 2)
								{
									temp_profile.LEDDerateMinLevel = (int)(Math.Round(val2 * 100.0 / (Math.Pow(2, 15))));
								}
								else if(OTSelected.NTCDeratingBehavior == 3)
								{
									temp_profile.LEDDerateMinLevel = (int)(Math.Round(val2 * 100.0 / (Math.Pow(2, 15))));
								}
							}
						} //if(temp_profile.LEDDerateEnabled)

					} //if(OTSelected.HasNTCDerating)

					// Internal derating needs the bit from the second enable byte. Its start and
					// end words are stored directly as temperatures, and the min level uses the
					// same 2^15 scaling as above.
					if (OTSelected.HasInternalNTCDerating)
					{
						if (temp_profile.InternalNTCDerateEnabled)
						{
							int precision = 1;
							if (!(comPort.GetWord(OTSelected.InternalNTCDerateStartAddress, out val2)))
							{
								read_ot_error_reason = "Error Code 6.2";
								return (false);
							}

							temp_profile.InternalNTCDerateStartT = val2;
							temp_profile.InternalNTCDerateStartT = Math.Round(temp_profile.InternalNTCDerateStartT, precision);

							if (!(comPort.GetWord(OTSelected.InternalNTCDerateEndAddress, out val2)))
							{
								read_ot_error_reason = "Error Code 7.2";
								return (false);
							}

							temp_profile.InternalNTCDerateEndT = val2;
							temp_profile.InternalNTCDerateEndT = Math.Round(temp_profile.InternalNTCDerateEndT, precision);

							if (!(comPort.GetWord(OTSelected.InternalNTCDerateMinLevelAddress, out val2)))
							{
								read_ot_error_reason = "Error Code 8.2";
								return (false);
							}
							temp_profile.InternalNTCDerateMinLevel = (int)(Math.Round(val2 * 100.0 / (Math.Pow(2, 15))));
						}

					}

						// Only Vaux behavior 0 has a voltage selection byte to read; other
						// behaviors read nothing here.
						if (OTSelected.HasVaux)
						{
							if (OTSelected.VauxBehavior == 0)
							{
								if (!(comPort.GetByte (OTSelected.VauxVoltageAddress, out val)))
								{
									read_ot_error_reason = "Error Code 9";
									return (false);
								}

								temp_profile.VauxSelection = val;
							}
						}

						if (OTSelected.HasEndOfLifeIndicator)
						{
							if (temp_profile.EndOfLifeEnabled)
							{
								// End-of-life hours come from one byte, read only when the feature
								// is enabled.
								if (!(comPort.GetByte (OTSelected.EndOfLifekHoursAddress, out val)))
								{
									read_ot_error_reason = "Error Code 10";
									return (false);
								}

								temp_profile.EndOfLifekHours = val;

								// The dim byte is read only when both its address and its value
								// are configured, and a failed read fails the whole method.
								if (OTSelected.EndOfLifeDimAddress != -1 && OTSelected.EndOfLifeDimValue != -1)
								{
									if (!(comPort.GetByte(OTSelected.EndOfLifeDimAddress, out val)))
									{
										return false;
									}
								}

							}
						}

						if (OTSelected.HasConstLumen)
						{
							if (temp_profile.ConstLumenEnabled)
							{
								// Each of the ConstLumenTableSize entries is a pair of slots,
								// hours then percent, spaced ConstLumenWordSize apart, and only
								// one byte is read from each slot. E.g. with a word size of 2,
								// entry 1 reads hours at base + 4 and percent at base + 6.
								for(int iii = 0; iii < OTConfigProfile.ConstLumenTableSize; iii++)
								{
									if (!(comPort.GetByte(OTSelected.ConstLumenTableAddress + (iii * 2) * OTSelected.ConstLumenWordSize, out val)))
									{
										read_ot_error_reason = "Error Code 11";
										return (false);
									}
									
									temp_profile.ConstLumenkHours[iii] = val;

									if (!(comPort.GetByte(OTSelected.ConstLumenTableAddress + (iii*2+1) * OTSelected.ConstLumenWordSize, out val)))
									{
										read_ot_error_reason = "Error Code 12";
										return (false);
									}

									temp_profile.ConstLumenPercent[iii] = val;
								}
							}
							else if (OTSelected.HasConstLumen)
							{
								// With the feature off, the table is reset to 100 percent at
								// ConstLumenMinkHours and ConstLumenEndkHours; only the first two
								// entries are written.
								temp_profile.ConstLumenEnabled = false;
								temp_profile.ConstLumenkHours[0] = OTConfigProfile.ConstLumenMinkHours;
								temp_profile.ConstLumenPercent[0] = 100;
								temp_profile.ConstLumenkHours[1] = OTConfigProfile.ConstLumenEndkHours;
								temp_profile.ConstLumenPercent[1] = 100;
							}
						}

						if (OTSelected.HasRunTime)
						{
							// There are three run-time layouts. With neither kHour nor minute
							// address set, minutes sit one address after RunTimeAddress and the
							// kHour byte three after. If the hour address is -1, minutes are read
							// at RunTimeAddressMin plus the kHour byte; otherwise hours plus the
							// kHour byte are read. So RunTimeMinutes or RunTimeHours is filled,
							// never both.
							if ((OTSelected.RunTimeAddressKhr == -1) && (OTSelected.RunTimeAddressMin == -1))
							{
								if (!(comPort.GetWord(OTSelected.RunTimeAddress + 1, out temp_profile.RunTimeMinutes)))
								{
									read_ot_error_reason = "Error Code 13";
									return (false);
								}

								if (!(comPort.GetByte (OTSelected.RunTimeAddress + 3, out val)))
								{
									read_ot_error_reason = "Error Code 14";
									return (false);
								}

								temp_profile.RunTimekHours = val;
							}
							else if (OTSelected.RunTimeAddressHr == -1)
							{
								if (!(comPort.GetWord (OTSelected.RunTimeAddressMin, out temp_profile.RunTimeMinutes)))
								{
									read_ot_error_reason = "Error Code 13.1";
									return (false);
								}
								if (!(comPort.GetByte (OTSelected.RunTimeAddressKhr, out val)))
								{
									read_ot_error_reason = "Error Code 14.1";
									return (false);
								}
								temp_profile.RunTimekHours = val;
							}
							else if (OTSelected.RunTimeAddressHr != -1)
							{
								if (!(comPort.GetWord (OTSelected.RunTimeAddressHr, out temp_profile.RunTimeHours)))
								{
									read_ot_error_reason = "Error Code 13.1";
									return (false);
								}
								if (!(comPort.GetByte (OTSelected.RunTimeAddressKhr, out val)))
								{
									read_ot_error_reason = "Error Code 14.1";
									return (false);
								}
								temp_profile.RunTimekHours = val;
							}
						}

						// Emergency current and output voltage are read only for EM-capable
						// drivers whose address is not -1.
						if (OTSelected.HasEMmode && OTSelected.EMCurrentAddress != -1)
						{
							if (!(comPort.GetWord (OTSelected.EMCurrentAddress, out temp_profile.EMCurrent)))
							{
								read_ot_error_reason = "Error Code: Emergency Current reading error!";
								return (false);
							}
						}

				if (OTSelected.EMOutputVoltageAddress != -1 && OTSelected.HasEMmode)
				{
					if (!(comPort.GetByte (OTSelected.EMOutputVoltageAddress, out val)))
					{
						read_ot_error_reason = "Error Code: EM Output Voltage reading error!";
						return (false);
					}
					temp_profile.EMOutputVoltage = val;
				}

				//To obtain temperature
				if (OTSelected.TempAddressLog1 != -1 && OTSelected.TempAddressLog2 != -1 && OTSelected.TempAddressLog3 != -1)
				{
					// The three temperature log bytes are only printed to the console, not stored,
					// but a failed read still fails the whole method.
					if (!(comPort.GetByte(OTSelected.TempAddressLog1, out val)))
					{
						return false;
					}
					Console.WriteLine("temp1: " + val.ToString());
					if (!(comPort.GetByte(OTSelected.TempAddressLog2, out val)))
					{
						return false;
					}
					Console.WriteLine("temp2: " + val.ToString());
					if (!(comPort.GetByte(OTSelected.TempAddressLog3, out val)))
					{
						return false;
					}
					Console.WriteLine("temp3: " + val.ToString());

				}


				if (OTSelected.HasCustomHexFields)
				{
					// Custom fields 1 to 3 and the short address are plain bytes copied as read; a
					// failure returns false with no reason text.
					if (!(comPort.GetByte(OTSelected.CustomHexField1Address, out val)))
					{
						return false;
					}
					else
					{
						temp_profile.CustomHexValue1 = val;
					}

					if (!(comPort.GetByte(OTSelected.CustomHexField2Address, out val)))
					{
						return false;
					}
					else
					{
						temp_profile.CustomHexValue2 = val;
					}

					if (!(comPort.GetByte(OTSelected.CustomHexField3Address, out val)))
					{
						return false;
					}
					else
					{
						temp_profile.CustomHexValue3 = val;
					}


					if (!(comPort.GetByte(OTSelected.CustomHexFieldShortAddressAddress, out val)))
					{
						return false;
					}
					else
					{
						temp_profile.CustomHexValueShortAddress = val;
					}
				}

				// This doesn't check everything, but it should throw out invalid registers.
				if (temp_profile.ValidateProfile(OTSelected) == false)
				{
				// ValidateProfile leaves its detail in error_code, which is appended after a space
				// to the generic code.
				read_ot_error_reason = "Error Code 15";
					read_ot_error_reason += " " + temp_profile.error_code;               
				return (false);
				}
				// Marks the profile as coming from a device before it is copied.
				temp_profile.read_from_driver = true;

				// Profile is overwritten only here, after every read and the validation have
				// passed; ApplyProfile then works from the new Profile.
				Profile.InitProfile(temp_profile);
				Console.WriteLine ("before exit read, dimming enabled = " + Profile.DimmingEnabled);
				ApplyProfile();
				return (true);
			} // Read from OT

	}
}
