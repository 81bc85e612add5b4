/*
 * Parses a search-condition definition string made of '@'-prefixed segments into a condition item
 * stored in m_Condition_Item. SetCondition_Item picks out a tag, a help name and a required flag
 * from the segments. It passes the help name to GetHelpNo, which maps it to an enum_ItemType, then
 * hands everything to GetCondition_Item.
 */
using System;
using System.Windows.Forms;

using Selneza.Asp.Windows.Forms;
using Selneza.Asp.Windows;
using Selneza.Asp.Pages.Common;

namespace Selneza.Asp.Pages.Sys {
	public partial class SYZ9000 : PageBase {

		private bool SetCondition_Item(int iAt, string str) {
			int iStart = 0;
			int iLastAT;
			string sTag = "";
			string sHelpNmFromDB = "";
			string sDBHelpNm = "";
			string sCaption;
			bool bCaption = true;
			bool bEssence = false;
			// Text before the first '@' is ignored. A repeated segment kind overwrites the earlier
			// value, so the last T or H segment wins.
			while ( (iStart = str.IndexOf("@",iStart)) >= 0 ) {
				iStart ++;
				// A trailing '@' leaves iStart equal to the length, and Substring(iStart, 1) below
				// would then throw.
				if ( iStart >= str.Length ) break;
				iLastAT = str.IndexOf("@",iStart);
				if ( iLastAT < 0 ) iLastAT = str.Length;
				// A segment runs to the next '@' or to the end of the string, so it includes its
				// leading letter, as in "TDEPT".
				sCaption = str.Substring(iStart, iLastAT - iStart);
				switch ( str.Substring(iStart, 1) ) {
					case "T":
					case "t":
						// A bare "@T" sets no tag and leaves the caption flag on.
						if ( sCaption.Length > 1) {
							sTag = sCaption.Substring(1);
							bCaption = false;
						}
						break;
					case "H":
					case "h":
						// @Help(BANK_CD) 인지 체크
						if ( sCaption.Length > 3 && sCaption.Substring(1, 1) == "(" && sCaption.Substring(sCaption.Length - 1) == ")" ) {
							// Only the shape H(name) passes the check above, since the second
							// character must be '('. For "H(DEPT_CD)", Substring(2, 10 - 3) drops
							// "H(" and ")" and yields "DEPT_CD".
							sHelpNmFromDB = sCaption.Substring(2, sCaption.Length - 3);
						}
						break;
					case "B":
					case "b":
						// Any "@B" segment makes the condition required, whatever follows the B.
						bEssence = true;
						break;
				}
			}
			sDBHelpNm = sHelpNmFromDB;
			enum_ItemType eHelpType = GetHelpNo(sDBHelpNm);
			// A help name that GetHelpNo does not recognise becomes a QUERY item whose DB name is
			// "QUERY", while the original name is still passed on. With no H segment, the name
			// stays empty and the type stays NONE.
			if ( eHelpType == enum_ItemType.NONE && sHelpNmFromDB.Length > 0 ) {
				sDBHelpNm = "QUERY";
				eHelpType = enum_ItemType.QUERY;
			}
			m_Condition_Item[iAt] = GetCondition_Item(eHelpType, sDBHelpNm, sHelpNmFromDB, bCaption, sTag, bEssence);
			return true;
		}

		/// <summary>
		/// The match is an exact comparison after normalising, apart from three prefix patterns.
		/// Anything unmatched, including an empty string, returns NONE.
		/// </summary>
		private enum_ItemType GetHelpNo(String str) {
			enum_ItemType eHelpType = enum_ItemType.NONE;
			// Only "\r\n" pairs are removed, so a lone '\r' or '\n' stays and defeats the match.
			// For example, " dept_cd " becomes "DEPT_CD".
			str = str.Replace(" ", "");
			str = str.Replace("\r\n", "");
			str = str.ToUpper();
			// Order matters in this chain. "MGM_CD_LS" and "MGM_CD_LP" are tested before the
			// MGM_CD_ pattern, which would otherwise also accept them because they are 9
			// characters long. The CTRL_CD_ pattern accepts lengths 8 or 10 (e.g. "CTRL_CD_01"),
			// and the VACTD_CD_ pattern accepts 9 or 11.
			if ( str == "DIV_CD" ) eHelpType = enum_ItemType.DIV_CD;
			else if ( str == "DEPT_CD" ) eHelpType = enum_ItemType.DEPT_CD;
			else if ( str == "EMP_CD" ) eHelpType = enum_ItemType.EMP_CD;
			else if ( str == "TR_CD" ) eHelpType = enum_ItemType.TR_CD;
			else if ( str == "SHIP_CD" ) eHelpType = enum_ItemType.SHIP_CD;
			else if ( str == "ITEM_CD" ) eHelpType = enum_ItemType.ITEM_CD;
			else if ( str == "ITEMGRP_CD" ) eHelpType = enum_ItemType.ITEMGRP_CD;
			else if ( str == "BASELOC_CD_0" ) eHelpType = enum_ItemType.BASELOC_CD_0;
			else if ( str == "LOC_CD_0" ) eHelpType = enum_ItemType.LOC_CD_0;
			else if ( str == "LOC_CD_0_TR_CD" ) eHelpType = enum_ItemType.LOC_CD_0_TR_CD;
			else if ( str == "TR_CD_BASELOC_CD_0" ) eHelpType = enum_ItemType.TR_CD_BASELOC_CD_0;
			else if ( str == "BASELOC_CD_1" ) eHelpType = enum_ItemType.BASELOC_CD_1;
			else if ( str == "LOC_CD_1" ) eHelpType = enum_ItemType.LOC_CD_1;
			else if ( str == "BASELOC_CD_2" ) eHelpType = enum_ItemType.BASELOC_CD_2;
			else if ( str == "LOC_CD_2" ) eHelpType = enum_ItemType.LOC_CD_2;
			else if ( str == "LOC_CD_2_TR_CD" ) eHelpType = enum_ItemType.LOC_CD_2_TR_CD;
			else if ( str == "TR_CD_BASELOC_CD_2" ) eHelpType = enum_ItemType.TR_CD_BASELOC_CD_2;
			else if ( str == "MGM_CD_LS" ) eHelpType = enum_ItemType.MGM_CD_LS;
			else if ( str == "MGM_CD_LP" ) eHelpType = enum_ItemType.MGM_CD_LP;
			else if ( str == "PJT_CD" ) eHelpType = enum_ItemType.PJT_CD;
			else if ( str == "EXCH_CD" ) eHelpType = enum_ItemType.EXCH_CD;
			else if ( str == "LOT_NB_INV" ) eHelpType = enum_ItemType.LOT_NB_INV;
			else if ( str == "LOT_NB_LMLOT" ) eHelpType = enum_ItemType.LOT_NB_LMLOT;
			else if ( str == "YEAR" ) eHelpType = enum_ItemType.YEAR;
			else if ( str == "MONTH" ) eHelpType = enum_ItemType.MONTH;
			else if ( str == "YM" ) eHelpType = enum_ItemType.YM;
			else if ( str == "DT" ) eHelpType = enum_ItemType.DT;
			else if ( str == "DT_S" ) eHelpType = enum_ItemType.DT_S;
			else if ( str == "DT_T" ) eHelpType = enum_ItemType.DT_T;
			else if ( str == "DT_E" ) eHelpType = enum_ItemType.DT_E;
			else if ( str == "CTRL_CD" ) eHelpType = enum_ItemType.CTRL_CD;
			else if ( str.IndexOf("CTRL_CD_", 0) >= 0 && (str.Length == 10 || str.Length == 8) ) eHelpType = enum_ItemType.CTRL_CD_;
			else if ( str == "ACCT_CD" ) eHelpType = enum_ItemType.ACCT_CD;
			else if ( str == "VACTD_CD" ) eHelpType = enum_ItemType.VACTD_CD;
			else if ( str.IndexOf("VACTD_CD_", 0) >= 0 &&  (str.Length == 11 || str.Length == 9) ) eHelpType = enum_ItemType.VACTD_CD_;
			else if ( str.IndexOf("MGM_CD_", 0) >= 0 &&  str.Length == 9 ) eHelpType = enum_ItemType.MGM_CD_;
			else if ( str == "PLN_CD" ) eHelpType = enum_ItemType.PLN_CD;
			else if ( str == "PLNS_CD" ) eHelpType = enum_ItemType.PLNS_CD;
			else if ( str == "CHASU" ) eHelpType = enum_ItemType.CHASU;
			else if ( str == "CITEM_CD" ) eHelpType = enum_ItemType.CITEM_CD;
			else if ( str == "SO_NB" ) eHelpType = enum_ItemType.SO_NB;
			else if ( str == "SO_SQ" ) eHelpType = enum_ItemType.SO_SQ;
			else if ( str == "LAS_ASBAD_CD" ) eHelpType = enum_ItemType.LAS_ASBAD_CD;
			else if ( str == "LAS_SYMP_CD" ) eHelpType = enum_ItemType.LAS_SYMP_CD;
			else if ( str == "LAS_MANA_CD" ) eHelpType = enum_ItemType.LAS_MANA_CD;
			else if ( str == "TR_FG" ) eHelpType = enum_ItemType.TR_FG;
			else if ( str == "VAT_FG" ) eHelpType = enum_ItemType.VAT_FG;
			else if ( str == "ACCT_FG" ) eHelpType = enum_ItemType.ACCT_FG;
			else if ( str == "ODR_FG" ) eHelpType = enum_ItemType.ODR_FG;
			else if ( str == "SUNGIN_FG" ) eHelpType = enum_ItemType.SUNGIN_FG;
			else if ( str == "USE_YN" ) eHelpType = enum_ItemType.USE_YN;
			else if ( str == "EXPIRE_YN" ) eHelpType = enum_ItemType.EXPIRE_YN;
			else if ( str == "DOC_FG" ) eHelpType = enum_ItemType.DOC_FG;
			else if ( str == "QC_FG" ) eHelpType = enum_ItemType.QC_FG;
			else if ( str == "SUB_TP" ) eHelpType = enum_ItemType.SUB_TP;
			else if ( str == "STRING" ) eHelpType = enum_ItemType.STRING;
			else if ( str == "NUMERIC" ) eHelpType = enum_ItemType.NUMERIC;
			else if ( str == "QUERY" ) eHelpType = enum_ItemType.QUERY;
			return eHelpType;
		}

	}
}
