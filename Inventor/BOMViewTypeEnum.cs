/*
 * Names the three bill-of-materials view kinds by fixed integer codes that must match the server.
 */
using System.Runtime.InteropServices;
using System.CodeDom.Compiler;
using Microsoft.Win32;
using Inventor;


namespace Inventor
{
		[GuidAttribute("D2315994-0FA7-4D9E-8196-14CB2EF6CE1D")]
		public enum BOMViewTypeEnum
		{
			kModelDataBOMViewType = 62465,
			kStructuredBOMViewType = 62466,
			kPartsOnlyBOMViewType = 62467,
		}
}
