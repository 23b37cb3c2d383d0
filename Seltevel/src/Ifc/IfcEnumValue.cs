/*
 * Gives managed code one native enumeration value through a wrapper that reads its text and later
 * releases the native memory behind it. It also carries a long table of string constants that such
 * a text can be compared with. Code in the assembly builds a wrapper with CreateIfcEnumValue,
 * which passes the raw pointer and the autodelete flag through the private protected constructor
 * to the base wrapper. Value calls the native loader through GetImpObj on every read and returns a
 * fresh managed copy of the text. DeleteUnmanagedObject works on the same pointer, releasing the
 * native value first and then the optional string holder in m_pData. The methods and the property
 * never read the constants; they exist only as texts for callers to compare against.
 */
namespace Seltevel.Ifc;

using global::Ice.IfcApi;
using global::Teigha.Runtime;
using System;
using System.Runtime.InteropServices;

/// <summary>
/// Managed handle for one native enumeration value of the exchange format. The native object is
/// reached through the pointer held by the base wrapper, and it is released in
/// DeleteUnmanagedObject.
/// </summary>
public sealed class IfcEnumValue : DisposableWrapper
{
    /// <summary>
    /// Optional native string holder that this wrapper owns. When it is null, DeleteUnmanagedObject
    /// has nothing to release. Its first 8-byte word is read as the string handle, and zero in that
    /// word means no string is attached.
    /// </summary>
    private protected unsafe _bstr_t* m_pData;

    /// <summary>
    /// Each constant's name is the value text with an "e" prefix. The texts are compared against
    /// Value, so a constant must keep the exact spelling, case and underscores of the value it
    /// stands for. Some pairs differ only in spelling, such as eCOMISSIONINGENGINEER and
    /// eCOMMISSIONINGENGINEER, or eLOUVER and eLOUVRE. Each one matches only its own text, so
    /// neither should be merged into the other.
    /// </summary>
    public const string eABSORBEDDOSEUNIT = "ABSORBEDDOSEUNIT";

    /// <summary>
    /// Every entry is a const, so the compiler copies its text into each place that uses it,
    /// including places in other assemblies. A changed text therefore reaches a caller only when
    /// that caller is rebuilt. Until then the caller keeps comparing against the old text, even
    /// though this class now holds the new one.
    /// </summary>
    public const string eACCELERATIONUNIT = "ACCELERATIONUNIT";

    /// <summary>
    /// Matching works on whole texts. For example, a Value of ACCESSORY_ASSEMBLY is not equal to
    /// eACCESS, but it does start with it. A StartsWith test against this entry would therefore
    /// also accept the value of eACCESSORY_ASSEMBLY, while == or string.Equals keeps the two apart.
    /// </summary>
    public const string eACCESS = "ACCESS";

    public const string eACCESSORY_ASSEMBLY = "ACCESSORY_ASSEMBLY";

    /// <summary>
    /// String equality with == is ordinal and case-sensitive. Every text in this table uses only
    /// upper-case letters, digits and underscores. A text such as Active therefore equals none of
    /// the entries, this one included, unless the caller changes its case before comparing.
    /// </summary>
    public const string eACTIVE = "ACTIVE";

    public const string eACTOR = "ACTOR";

    public const string eACTUAL = "ACTUAL";

    public const string eACTUALSERVICELIFE = "ACTUALSERVICELIFE";

    /// <summary>
    /// No two entries share a text, so all of them can serve together as case labels in one C#
    /// switch on Value. Such a switch needs constant labels and rejects duplicate labels. Adding an
    /// entry whose text already exists would still compile as a field, but it would break any
    /// switch that lists both entries.
    /// </summary>
    public const string eADD = "ADD";

    /// <summary>
    /// This text also appears at the end of eMODIFIEDADDED. A Contains or EndsWith test with eADDED
    /// therefore accepts both values, while equality accepts only ADDED itself. eADD is a prefix of
    /// this text, so StartsWith(eADD) accepts both ADD and ADDED.
    /// </summary>
    public const string eADDED = "ADDED";

    public const string eADIABATICAIRWASHER = "ADIABATICAIRWASHER";

    public const string eADIABATICATOMIZING = "ADIABATICATOMIZING";

    public const string eADIABATICCOMPRESSEDAIRNOZZLE = "ADIABATICCOMPRESSEDAIRNOZZLE";

    public const string eADIABATICPAN = "ADIABATICPAN";

    public const string eADIABATICRIGIDMEDIA = "ADIABATICRIGIDMEDIA";

    public const string eADIABATICULTRASONIC = "ADIABATICULTRASONIC";

    public const string eADIABATICWETTEDELEMENT = "ADIABATICWETTEDELEMENT";

    public const string eADMINISTRATION = "ADMINISTRATION";

    public const string eADVICE_CAUTION = "ADVICE_CAUTION";

    public const string eADVICE_NOTE = "ADVICE_NOTE";

    public const string eADVICE_WARNING = "ADVICE_WARNING";

    public const string eADVISORY = "ADVISORY";

    /// <summary>
    /// Short texts like this one are stored exactly as written, and this class gives them no
    /// further meaning and does no lookup on them. Three-letter entries take their place in the
    /// same ordinal order as the rest, which puts this one between ADVISORY and AES, because D
    /// sorts before E.
    /// </summary>
    public const string eAED = "AED";

    public const string eAES = "AES";

    public const string eAGGREGATES = "AGGREGATES";

    public const string eAHEAD = "AHEAD";

    public const string eAIRCONDITIONING = "AIRCONDITIONING";

    public const string eAIRCONDITIONINGUNIT = "AIRCONDITIONINGUNIT";

    public const string eAIRCOOLED = "AIRCOOLED";

    public const string eAIREXCHANGERATE = "AIREXCHANGERATE";

    public const string eAIRHANDLER = "AIRHANDLER";

    public const string eAIRPARTICLEFILTER = "AIRPARTICLEFILTER";

    public const string eAIRRELEASE = "AIRRELEASE";

    public const string eAIRSTATION = "AIRSTATION";

    public const string eALARMPANEL = "ALARMPANEL";

    public const string eALTERNATING = "ALTERNATING";

    /// <summary>
    /// eALUMINIUM_PLASTIC and eALUMINIUM_WOOD are separate entries, not combinations built from
    /// this one, and nothing here splits a value at its underscores. A Value of ALUMINIUM_WOOD
    /// equals only eALUMINIUM_WOOD, even though it begins with this entry's text.
    /// </summary>
    public const string eALUMINIUM = "ALUMINIUM";

    public const string eALUMINIUM_PLASTIC = "ALUMINIUM_PLASTIC";

    public const string eALUMINIUM_WOOD = "ALUMINIUM_WOOD";

    public const string eAMMETER = "AMMETER";

    public const string eAMOUNTOFSUBSTANCEUNIT = "AMOUNTOFSUBSTANCEUNIT";

    public const string eAMPERE = "AMPERE";

    public const string eAMPLIFIER = "AMPLIFIER";

    public const string eANCHORBOLT = "ANCHORBOLT";

    public const string eANCHORING = "ANCHORING";

    public const string eANCHORPLATE = "ANCHORPLATE";

    public const string eANGULARVELOCITYUNIT = "ANGULARVELOCITYUNIT";

    public const string eANNUAL = "ANNUAL";

    public const string eANTENNA = "ANTENNA";

    public const string eANTIVACUUM = "ANTIVACUUM";

    public const string eARCH = "ARCH";

    public const string eARCHITECT = "ARCHITECT";

    /// <summary>
    /// This text also appears inside other entries, for example eAREAUNIT, eQ_AREA and
    /// eSECTIONAREAINTEGRALUNIT. A Contains test with this entry would match all of them. Equality
    /// matches a Value of AREA only.
    /// </summary>
    public const string eAREA = "AREA";

    public const string eAREADENSITYUNIT = "AREADENSITYUNIT";

    public const string eAREAUNIT = "AREAUNIT";

    public const string eASBUILT = "ASBUILT";

    public const string eASSEMBLY = "ASSEMBLY";

    public const string eASSETINVENTORY = "ASSETINVENTORY";

    public const string eASSIGNEE = "ASSIGNEE";

    public const string eASSIGNOR = "ASSIGNOR";

    public const string eASSISTEDBUTANE = "ASSISTEDBUTANE";

    public const string eASSISTEDELECTRIC = "ASSISTEDELECTRIC";

    public const string eASSISTEDNATURALGAS = "ASSISTEDNATURALGAS";

    public const string eASSISTEDPROPANE = "ASSISTEDPROPANE";

    public const string eASSISTEDSTEAM = "ASSISTEDSTEAM";

    public const string eATEND = "ATEND";

    public const string eATPATH = "ATPATH";

    public const string eATS = "ATS";

    public const string eATSTART = "ATSTART";

    public const string eATTENDANCE = "ATTENDANCE";

    public const string eATTO = "ATTO";

    public const string eAUD = "AUD";

    public const string eAUDIOVISUAL = "AUDIOVISUAL";

    public const string eAUDIOVISUALOUTLET = "AUDIOVISUALOUTLET";

    public const string eAUXILIARY = "AUXILIARY";

    public const string eAWNING = "AWNING";

    /// <summary>
    /// Digits are part of the text and compare as characters, so AXIS1, AXIS2 and AXIS3 sort in
    /// that order and each one matches only its own value. A Value of AXIS4 would equal none of
    /// them.
    /// </summary>
    public const string eAXIS1 = "AXIS1";

    public const string eAXIS2 = "AXIS2";

    public const string eAXIS3 = "AXIS3";

    /// <summary>
    /// The table follows ordinal character order, so this entry comes after eAXIS3. The underscore
    /// is 0x5F and sorts after every upper-case letter, which end at 0x5A, while digits sort before
    /// letters. The same rule puts eB_DESIGNLEVEL after eBZD and eP_BOUNDEDVALUE after ePURLIN. A
    /// new entry placed by this rule keeps the list in that order, so it stays easy to search by
    /// eye.
    /// </summary>
    public const string eA_QUALITYOFCOMPONENTS = "A_QUALITYOFCOMPONENTS";

    public const string eBACKDRAFTDAMPER = "BACKDRAFTDAMPER";

    public const string eBALANCINGDAMPER = "BALANCINGDAMPER";

    public const string eBALUSTRADE = "BALUSTRADE";

    public const string eBAR = "BAR";

    public const string eBARREL_ROOF = "BARREL_ROOF";

    public const string eBASEBOARDHEATER = "BASEBOARDHEATER";

    public const string eBASELINE = "BASELINE";

    public const string eBASESLAB = "BASESLAB";

    public const string eBASIN = "BASIN";

    public const string eBATH = "BATH";

    public const string eBATTERY = "BATTERY";

    public const string eBBD = "BBD";

    public const string eBEAM = "BEAM";

    public const string eBEAM_GRID = "BEAM_GRID";

    public const string eBECQUEREL = "BECQUEREL";

    public const string eBED = "BED";

    public const string eBEG = "BEG";

    public const string eBEHIND = "BEHIND";

    public const string eBELL = "BELL";

    public const string eBELTDRIVE = "BELTDRIVE";

    public const string eBEND = "BEND";

    public const string eBENDING_ELEMENT = "BENDING_ELEMENT";

    public const string eBGL = "BGL";

    public const string eBHD = "BHD";

    public const string eBIDET = "BIDET";

    public const string eBILINEAR = "BILINEAR";

    public const string eBIQUADRATICPARABOLA = "BIQUADRATICPARABOLA";

    public const string eBIRDCAGE = "BIRDCAGE";

    public const string eBLASTDAMPER = "BLASTDAMPER";

    public const string eBLINN = "BLINN";

    public const string eBLOSSCURVE = "BLOSSCURVE";

    public const string eBMD = "BMD";

    public const string eBND = "BND";

    public const string eBOLT = "BOLT";

    public const string eBOOSTER = "BOOSTER";

    public const string eBORED = "BORED";

    public const string eBOTH = "BOTH";

    public const string eBOTTOM = "BOTTOM";

    public const string eBOTTOMHUNG = "BOTTOMHUNG";

    public const string eBRACE = "BRACE";

    public const string eBRACED_FRAME = "BRACED_FRAME";

    public const string eBRACKET = "BRACKET";

    public const string eBRAKES = "BRAKES";

    public const string eBREAKGLASSBUTTON = "BREAKGLASSBUTTON";

    public const string eBREAKPRESSURE = "BREAKPRESSURE";

    public const string eBREECHINGINLET = "BREECHINGINLET";

    public const string eBRL = "BRL";

    public const string eBSD = "BSD";

    public const string eBUDGET = "BUDGET";

    public const string eBUILDING = "BUILDING";

    public const string eBUILDINGOPERATOR = "BUILDINGOPERATOR";

    public const string eBUILDINGOWNER = "BUILDINGOWNER";

    public const string eBUMP = "BUMP";

    public const string eBUOYANCY = "BUOYANCY";

    public const string eBUSBARSEGMENT = "BUSBARSEGMENT";

    public const string eBUTTERFLY_ROOF = "BUTTERFLY_ROOF";

    public const string eBWP = "BWP";

    public const string eBY_DAY_COUNT = "BY_DAY_COUNT";

    public const string eBY_WEEKDAY_COUNT = "BY_WEEKDAY_COUNT";

    public const string eBZD = "BZD";

    public const string eB_DESIGNLEVEL = "B_DESIGNLEVEL";

    public const string eCABLE = "CABLE";

    public const string eCABLECARRIER = "CABLECARRIER";

    public const string eCABLELADDERSEGMENT = "CABLELADDERSEGMENT";

    public const string eCABLESEGMENT = "CABLESEGMENT";

    public const string eCABLETRAYSEGMENT = "CABLETRAYSEGMENT";

    public const string eCABLETRUNKINGSEGMENT = "CABLETRUNKINGSEGMENT";

    public const string eCAD = "CAD";

    public const string eCAISSON_FOUNDATION = "CAISSON_FOUNDATION";

    public const string eCALIBRATION = "CALIBRATION";

    public const string eCAMERA = "CAMERA";

    public const string eCANDELA = "CANDELA";

    public const string eCAPACITORBANK = "CAPACITORBANK";

    public const string eCARPENTRY = "CARPENTRY";

    public const string eCARTESIAN = "CARTESIAN";

    public const string eCAST_IN_PLACE = "CAST_IN_PLACE";

    public const string eCBD = "CBD";

    public const string eCEILING = "CEILING";

    public const string eCENTI = "CENTI";

    public const string eCENTRIFUGALAIRFOIL = "CENTRIFUGALAIRFOIL";

    public const string eCENTRIFUGALBACKWARDINCLINEDCURVED = "CENTRIFUGALBACKWARDINCLINEDCURVED";

    public const string eCENTRIFUGALFORWARDCURVED = "CENTRIFUGALFORWARDCURVED";

    public const string eCENTRIFUGALRADIAL = "CENTRIFUGALRADIAL";

    public const string eCHAIR = "CHAIR";

    public const string eCHAMFER = "CHAMFER";

    public const string eCHANGE = "CHANGE";

    public const string eCHANGEORDER = "CHANGEORDER";

    public const string eCHANGEOVER = "CHANGEOVER";

    public const string eCHECK = "CHECK";

    public const string eCHEMICAL = "CHEMICAL";

    public const string eCHF = "CHF";

    public const string eCHILLEDWATER = "CHILLEDWATER";

    public const string eCHORD = "CHORD";

    public const string eCHP = "CHP";

    public const string eCIRCUITBREAKER = "CIRCUITBREAKER";

    public const string eCIRCULAR_ARC = "CIRCULAR_ARC";

    public const string eCIRCULATOR = "CIRCULATOR";

    public const string eCISTERN = "CISTERN";

    public const string eCIVILENGINEER = "CIVILENGINEER";

    public const string eCLADDING = "CLADDING";

    public const string eCLEANING = "CLEANING";

    public const string eCLIENT = "CLIENT";

    public const string eCLOTHOIDCURVE = "CLOTHOIDCURVE";

    public const string eCLP = "CLP";

    public const string eCNY = "CNY";

    /// <summary>
    /// The digit in this text sorts before any letter in ordinal order ('2' is 0x32 and 'A' is
    /// 0x41), which puts this entry ahead of eCOATED. Lookups do not depend on this order, but
    /// anyone scanning the list should expect texts with digits at these points.
    /// </summary>
    public const string eCO2SENSOR = "CO2SENSOR";

    public const string eCOATED = "COATED";

    public const string eCODECOMPLIANCE = "CODECOMPLIANCE";

    public const string eCODEWAIVER = "CODEWAIVER";

    public const string eCOHESION = "COHESION";

    public const string eCOLLAR = "COLLAR";

    public const string eCOLUMN = "COLUMN";

    public const string eCOMBINEDVALUE = "COMBINEDVALUE";

    public const string eCOMISSIONINGENGINEER = "COMISSIONINGENGINEER";

    /// <summary>
    /// A HashSet&lt;string&gt; built from these constants with the default comparer matches exactly
    /// and case-sensitively, just as == does. For example, a lookup of COMMISSIONINGENGINEER finds
    /// only eCOMMISSIONINGENGINEER and not this entry, even though this text is its prefix.
    /// </summary>
    public const string eCOMMISSIONING = "COMMISSIONING";

    public const string eCOMMISSIONINGENGINEER = "COMMISSIONINGENGINEER";

    public const string eCOMMUNICATION = "COMMUNICATION";

    public const string eCOMMUNICATIONSOUTLET = "COMMUNICATIONSOUTLET";

    public const string eCOMPACTFLUORESCENT = "COMPACTFLUORESCENT";

    public const string eCOMPLETION_G1 = "COMPLETION_G1";

    /// <summary>
    /// Four texts end with this word: this one, eEVENTCOMPLEX, eP_COMPLEX and eQ_COMPLEX. An
    /// EndsWith or Contains test with this entry accepts all four values, while equality accepts
    /// COMPLEX alone.
    /// </summary>
    public const string eCOMPLEX = "COMPLEX";

    public const string eCOMPOSITE = "COMPOSITE";

    public const string eCOMPOUNDPLANEANGLEUNIT = "COMPOUNDPLANEANGLEUNIT";

    public const string eCOMPRESSEDAIR = "COMPRESSEDAIR";

    public const string eCOMPRESSEDAIRFILTER = "COMPRESSEDAIRFILTER";

    public const string eCOMPRESSION = "COMPRESSION";

    public const string eCOMPRESSION_MEMBER = "COMPRESSION_MEMBER";

    public const string eCOMPUTER = "COMPUTER";

    public const string eCONCRETE = "CONCRETE";

    public const string eCONDENSERWATER = "CONDENSERWATER";

    public const string eCONDUCTANCESENSOR = "CONDUCTANCESENSOR";

    public const string eCONDUCTORSEGMENT = "CONDUCTORSEGMENT";

    public const string eCONDUITSEGMENT = "CONDUITSEGMENT";

    public const string eCONFIDENTIAL = "CONFIDENTIAL";

    /// <summary>
    /// Several entries end in _SURF, for example this one, ePLANE_SURF and eTOROIDAL_SURF.
    /// eSURF_OF_LINEAR_EXTRUSION and eSURF_OF_REVOLUTION instead begin with SURF_. Because the
    /// shared part sits at opposite ends, EndsWith("_SURF") selects the first kind and none of the
    /// second.
    /// </summary>
    public const string eCONICAL_SURF = "CONICAL_SURF";

    public const string eCONNECTOR = "CONNECTOR";

    public const string eCONST = "CONST";

    public const string eCONSTANTFLOW = "CONSTANTFLOW";

    public const string eCONSTRUCTION = "CONSTRUCTION";

    public const string eCONSTRUCTIONMANAGER = "CONSTRUCTIONMANAGER";

    public const string eCONSULTANT = "CONSULTANT";

    public const string eCONSUMED = "CONSUMED";

    public const string eCONSUMERUNIT = "CONSUMERUNIT";

    public const string eCONTACTOR = "CONTACTOR";

    public const string eCONTACTSENSOR = "CONTACTSENSOR";

    public const string eCONTINUOUS = "CONTINUOUS";

    public const string eCONTRACTOR = "CONTRACTOR";

    public const string eCONTROL = "CONTROL";

    public const string eCONTROLDAMPER = "CONTROLDAMPER";

    public const string eCONTROLPANEL = "CONTROLPANEL";

    public const string eCONTSAMEGRADIENT = "CONTSAMEGRADIENT";

    public const string eCONTSAMEGRADIENTSAMECURVATURE = "CONTSAMEGRADIENTSAMECURVATURE";

    public const string eCONVECTOR = "CONVECTOR";

    public const string eCONVEYING = "CONVEYING";

    public const string eCORESEGMENT = "CORESEGMENT";

    public const string eCOSENSOR = "COSENSOR";

    public const string eCOSINECURVE = "COSINECURVE";

    public const string eCOSTENGINEER = "COSTENGINEER";

    public const string eCOSTPLAN = "COSTPLAN";

    public const string eCOULOMB = "COULOMB";

    public const string eCOUPLER = "COUPLER";

    public const string eCOUPLING = "COUPLING";

    public const string eCOWL = "COWL";

    public const string eCRANEWAY = "CRANEWAY";

    public const string eCREEP = "CREEP";

    public const string eCROSS = "CROSS";

    public const string eCUBICPARABOLA = "CUBICPARABOLA";

    public const string eCUBIC_METRE = "CUBIC_METRE";

    public const string eCULVERT = "CULVERT";

    public const string eCURRENT = "CURRENT";

    public const string eCURTAIN_PANEL = "CURTAIN_PANEL";

    public const string eCURVATUREUNIT = "CURVATUREUNIT";

    public const string eCURVE = "CURVE";

    /// <summary>
    /// eCURVE is a prefix of both this text and eCURVED. The digit 3 (0x33) sorts before D (0x44),
    /// so this entry sits between the other two. None of the three equals another's value.
    /// </summary>
    public const string eCURVE3D = "CURVE3D";

    public const string eCURVED = "CURVED";

    public const string eCURVED_RUN_STAIR = "CURVED_RUN_STAIR";

    public const string eCUTOUT = "CUTOUT";

    public const string eCYCLONIC = "CYCLONIC";

    public const string eCYLINDRICAL_SURF = "CYLINDRICAL_SURF";

    public const string eCYS = "CYS";

    public const string eCZK = "CZK";

    public const string eC_WORKEXECUTIONLEVEL = "C_WORKEXECUTIONLEVEL";

    public const string eDAILY = "DAILY";

    public const string eDATA = "DATA";

    public const string eDATAOUTLET = "DATAOUTLET";

    public const string eDBA = "DBA";

    public const string eDBB = "DBB";

    public const string eDBC = "DBC";

    /// <summary>
    /// Two-letter texts such as this one, eNC, eNR, eTV and eUP are compared whole, like every
    /// other entry. A Value of DCA equals none of them. UPS matches eUPS, which is its own entry,
    /// and not eUP.
    /// </summary>
    public const string eDC = "DC";

    public const string eDDP = "DDP";

    public const string eDEAD_LOAD_G = "DEAD_LOAD_G";

    public const string eDECA = "DECA";

    public const string eDECI = "DECI";

    public const string eDEGREE_CELSIUS = "DEGREE_CELSIUS";

    public const string eDEHUMIDIFIER = "DEHUMIDIFIER";

    public const string eDELETED = "DELETED";

    public const string eDEM = "DEM";

    public const string eDEMOLISHING = "DEMOLISHING";

    public const string eDEMOLITION = "DEMOLITION";

    public const string eDESIGN = "DESIGN";

    public const string eDESIGNINTENT = "DESIGNINTENT";

    public const string eDESIGNMAXIMUM = "DESIGNMAXIMUM";

    public const string eDESIGNMINIMUM = "DESIGNMINIMUM";

    public const string eDESK = "DESK";

    public const string eDIAGNOSTIC = "DIAGNOSTIC";

    public const string eDIFFERENCE = "DIFFERENCE";

    public const string eDIFFUSER = "DIFFUSER";

    public const string eDIMMERSWITCH = "DIMMERSWITCH";

    public const string eDIRECT = "DIRECT";

    public const string eDIRECTDRIVE = "DIRECTDRIVE";

    public const string eDIRECTEVAPORATIVEAIRWASHER = "DIRECTEVAPORATIVEAIRWASHER";

    public const string eDIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER = "DIRECTEVAPORATIVEPACKAGEDROTARYAIRCOOLER";

    public const string eDIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER = "DIRECTEVAPORATIVERANDOMMEDIAAIRCOOLER";

    public const string eDIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER = "DIRECTEVAPORATIVERIGIDMEDIAAIRCOOLER";

    public const string eDIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER = "DIRECTEVAPORATIVESLINGERSPACKAGEDAIRCOOLER";

    public const string eDIRECTEXPANSION = "DIRECTEXPANSION";

    public const string eDIRECTEXPANSIONBRAZEDPLATE = "DIRECTEXPANSIONBRAZEDPLATE";

    public const string eDIRECTEXPANSIONSHELLANDTUBE = "DIRECTEXPANSIONSHELLANDTUBE";

    public const string eDIRECTEXPANSIONTUBEINTUBE = "DIRECTEXPANSIONTUBEINTUBE";

    public const string eDIRECTIONSOURCE = "DIRECTIONSOURCE";

    public const string eDIRECTION_X = "DIRECTION_X";

    public const string eDIRECTION_Y = "DIRECTION_Y";

    public const string eDIRECTWATERHEATER = "DIRECTWATERHEATER";

    public const string eDISCONTINUOUS = "DISCONTINUOUS";

    public const string eDISCRETE = "DISCRETE";

    public const string eDISCRETEBINARY = "DISCRETEBINARY";

    public const string eDISHWASHER = "DISHWASHER";

    public const string eDISMANTLE = "DISMANTLE";

    public const string eDISPLAY = "DISPLAY";

    public const string eDISPOSAL = "DISPOSAL";

    public const string eDISTRIBUTIONBOARD = "DISTRIBUTIONBOARD";

    public const string eDISTRIBUTIONPOINT = "DISTRIBUTIONPOINT";

    public const string eDIVERTING = "DIVERTING";

    public const string eDIVIDE = "DIVIDE";

    public const string eDKK = "DKK";

    public const string eDOMESTICCOLDWATER = "DOMESTICCOLDWATER";

    public const string eDOMESTICHOTWATER = "DOMESTICHOTWATER";

    public const string eDOME_ROOF = "DOME_ROOF";

    public const string eDOOR = "DOOR";

    public const string eDOSEEQUIVALENTUNIT = "DOSEEQUIVALENTUNIT";

    public const string eDOUBLECHECK = "DOUBLECHECK";

    public const string eDOUBLEREGULATING = "DOUBLEREGULATING";

    public const string eDOUBLE_ACTING = "DOUBLE_ACTING";

    public const string eDOUBLE_DOOR_DOUBLE_SWING = "DOUBLE_DOOR_DOUBLE_SWING";

    public const string eDOUBLE_DOOR_FOLDING = "DOUBLE_DOOR_FOLDING";

    public const string eDOUBLE_DOOR_SINGLE_SWING = "DOUBLE_DOOR_SINGLE_SWING";

    /// <summary>
    /// This text and eDOUBLE_DOOR_SINGLE_SWING_OPPOSITE_RIGHT are the same up to their last word,
    /// and both begin with the whole text of eDOUBLE_DOOR_SINGLE_SWING. A Value of
    /// DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_LEFT equals only this entry. A StartsWith test with
    /// eDOUBLE_DOOR_SINGLE_SWING would accept all three.
    /// </summary>
    public const string eDOUBLE_DOOR_SINGLE_SWING_OPPOSITE_LEFT = "DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_LEFT";

    public const string eDOUBLE_DOOR_SINGLE_SWING_OPPOSITE_RIGHT = "DOUBLE_DOOR_SINGLE_SWING_OPPOSITE_RIGHT";

    public const string eDOUBLE_DOOR_SLIDING = "DOUBLE_DOOR_SLIDING";

    public const string eDOUBLE_PANEL_HORIZONTAL = "DOUBLE_PANEL_HORIZONTAL";

    public const string eDOUBLE_PANEL_VERTICAL = "DOUBLE_PANEL_VERTICAL";

    public const string eDOUBLE_RETURN_STAIR = "DOUBLE_RETURN_STAIR";

    public const string eDOUBLE_SWING_LEFT = "DOUBLE_SWING_LEFT";

    public const string eDOUBLE_SWING_RIGHT = "DOUBLE_SWING_RIGHT";

    public const string eDOWEL = "DOWEL";

    public const string eDOWN = "DOWN";

    public const string eDRAFT = "DRAFT";

    public const string eDRAINAGE = "DRAINAGE";

    public const string eDRAWOFFCOCK = "DRAWOFFCOCK";

    public const string eDRIVEN = "DRIVEN";

    public const string eDRYBULBTEMPERATURE = "DRYBULBTEMPERATURE";

    public const string eDRYWALL = "DRYWALL";

    public const string eDUCT = "DUCT";

    public const string eDXCOOLINGCOIL = "DXCOOLINGCOIL";

    public const string eDYNAMIC = "DYNAMIC";

    public const string eDYNAMICVISCOSITYUNIT = "DYNAMICVISCOSITYUNIT";

    public const string eD_INDOORENVIRONMENT = "D_INDOORENVIRONMENT";

    public const string eEARTHFAILUREDEVICE = "EARTHFAILUREDEVICE";

    public const string eEARTHING = "EARTHING";

    public const string eEARTHINGSWITCH = "EARTHINGSWITCH";

    public const string eEARTHLEAKAGECIRCUITBREAKER = "EARTHLEAKAGECIRCUITBREAKER";

    public const string eEARTHMOVING = "EARTHMOVING";

    public const string eEARTHQUAKE_E = "EARTHQUAKE_E";

    public const string eEDGE = "EDGE";

    public const string eEGL = "EGL";

    public const string eELAPSEDTIME = "ELAPSEDTIME";

    public const string eELECTRIC = "ELECTRIC";

    public const string eELECTRICACTUATOR = "ELECTRICACTUATOR";

    public const string eELECTRICAL = "ELECTRICAL";

    public const string eELECTRICALENGINEER = "ELECTRICALENGINEER";

    public const string eELECTRICCABLEHEATER = "ELECTRICCABLEHEATER";

    public const string eELECTRICCAPACITANCEUNIT = "ELECTRICCAPACITANCEUNIT";

    public const string eELECTRICCHARGEUNIT = "ELECTRICCHARGEUNIT";

    public const string eELECTRICCONDUCTANCEUNIT = "ELECTRICCONDUCTANCEUNIT";

    public const string eELECTRICCOOKER = "ELECTRICCOOKER";

    public const string eELECTRICCURRENTUNIT = "ELECTRICCURRENTUNIT";

    public const string eELECTRICHEATER = "ELECTRICHEATER";

    public const string eELECTRICHEATINGCOIL = "ELECTRICHEATINGCOIL";

    public const string eELECTRICMATHEATER = "ELECTRICMATHEATER";

    public const string eELECTRICMETER = "ELECTRICMETER";

    public const string eELECTRICPOINTHEATER = "ELECTRICPOINTHEATER";

    public const string eELECTRICRESISTANCEUNIT = "ELECTRICRESISTANCEUNIT";

    public const string eELECTRICVOLTAGEUNIT = "ELECTRICVOLTAGEUNIT";

    public const string eELECTROACOUSTIC = "ELECTROACOUSTIC";

    public const string eELECTROMAGNETIC = "ELECTROMAGNETIC";

    public const string eELECTRONIC = "ELECTRONIC";

    public const string eELEMENT = "ELEMENT";

    public const string eELEMENTEDWALL = "ELEMENTEDWALL";

    public const string eELEVATION_VIEW = "ELEVATION_VIEW";

    public const string eELEVATOR = "ELEVATOR";

    public const string eELLIPTIC_ARC = "ELLIPTIC_ARC";

    public const string eEMAIL = "EMAIL";

    public const string eEMERGENCYSTOP = "EMERGENCYSTOP";

    public const string eENDEVENT = "ENDEVENT";

    public const string eENDSUCTION = "ENDSUCTION";

    public const string eENERGYMETER = "ENERGYMETER";

    public const string eENERGYUNIT = "ENERGYUNIT";

    public const string eENGINEER = "ENGINEER";

    public const string eENGINEGENERATOR = "ENGINEGENERATOR";

    public const string eENTRY = "ENTRY";

    public const string eEQUALTO = "EQUALTO";

    public const string eEQUIDISTANT = "EQUIDISTANT";

    public const string eEQUIPMENT = "EQUIPMENT";

    public const string eERECTING = "ERECTING";

    public const string eERECTION = "ERECTION";

    public const string eESCALATOR = "ESCALATOR";

    public const string eEST = "EST";

    public const string eESTIMATE = "ESTIMATE";

    public const string eEUR = "EUR";

    public const string eEVAPORATIVECOOLED = "EVAPORATIVECOOLED";

    public const string eEVENTCOMPLEX = "EVENTCOMPLEX";

    public const string eEVENTMESSAGE = "EVENTMESSAGE";

    public const string eEVENTRULE = "EVENTRULE";

    public const string eEVENTTIME = "EVENTTIME";

    public const string eEXA = "EXA";

    public const string eEXHAUST = "EXHAUST";

    public const string eEXHAUSTAIR = "EXHAUSTAIR";

    public const string eEXIT = "EXIT";

    public const string eEXPANSION = "EXPANSION";

    public const string eEXPECTEDSERVICELIFE = "EXPECTEDSERVICELIFE";

    public const string eEXTERNAL = "EXTERNAL";

    public const string eEXTERNALCOMBUSTION = "EXTERNALCOMBUSTION";

    public const string eEXTERNAL_EARTH = "EXTERNAL_EARTH";

    public const string eEXTERNAL_FIRE = "EXTERNAL_FIRE";

    public const string eEXTERNAL_WATER = "EXTERNAL_WATER";

    public const string eEXTRACTION = "EXTRACTION";

    public const string eEXTRAORDINARY_A = "EXTRAORDINARY_A";

    public const string eEYEBALL = "EYEBALL";

    public const string eE_OUTDOORENVIRONMENT = "E_OUTDOORENVIRONMENT";

    public const string eFACILITIESMANAGER = "FACILITIESMANAGER";

    public const string eFACSIMILE = "FACSIMILE";

    public const string eFACTORY = "FACTORY";

    public const string eFAK = "FAK";

    public const string eFARAD = "FARAD";

    public const string eFAUCET = "FAUCET";

    public const string eFAX = "FAX";

    public const string eFEEDAIRUNIT = "FEEDAIRUNIT";

    public const string eFEEDANDEXPANSION = "FEEDANDEXPANSION";

    public const string eFEMTO = "FEMTO";

    public const string eFENESTRATION = "FENESTRATION";

    public const string eFIELDCONSTRUCTIONMANAGER = "FIELDCONSTRUCTIONMANAGER";

    public const string eFILECABINET = "FILECABINET";

    public const string eFIM = "FIM";

    public const string eFINAL = "FINAL";

    public const string eFINALDRAFT = "FINALDRAFT";

    public const string eFINISHING = "FINISHING";

    public const string eFINISH_FINISH = "FINISH_FINISH";

    public const string eFINISH_START = "FINISH_START";

    public const string eFINNED = "FINNED";

    public const string eFINNEDTUBEUNIT = "FINNEDTUBEUNIT";

    public const string eFIRE = "FIRE";

    public const string eFIREDAMPER = "FIREDAMPER";

    public const string eFIREHYDRANT = "FIREHYDRANT";

    public const string eFIREPROTECTION = "FIREPROTECTION";

    public const string eFIRESAFETY = "FIRESAFETY";

    public const string eFIRESENSOR = "FIRESENSOR";

    public const string eFIRESMOKEDAMPER = "FIRESMOKEDAMPER";

    public const string eFIRSTSHIFT = "FIRSTSHIFT";

    /// <summary>
    /// This entry, eSECOND_ORDER_THEORY and eTHIRD_ORDER_THEORY all end in _ORDER_THEORY, and
    /// eFULL_NONLINEAR_THEORY does not. EndsWith("_ORDER_THEORY") therefore picks out exactly three
    /// entries. StartsWith("FIRST") accepts both this text and eFIRSTSHIFT, so only equality
    /// separates them.
    /// </summary>
    public const string eFIRST_ORDER_THEORY = "FIRST_ORDER_THEORY";

    public const string eFIXEDCASEMENT = "FIXEDCASEMENT";

    public const string eFIXEDPANEL = "FIXEDPANEL";

    public const string eFIXEDPLATECOUNTERFLOWEXCHANGER = "FIXEDPLATECOUNTERFLOWEXCHANGER";

    public const string eFIXEDPLATECROSSFLOWEXCHANGER = "FIXEDPLATECROSSFLOWEXCHANGER";

    public const string eFIXEDPLATEPARALLELFLOWEXCHANGER = "FIXEDPLATEPARALLELFLOWEXCHANGER";

    public const string eFIXED_END = "FIXED_END";

    public const string eFJD = "FJD";

    public const string eFKP = "FKP";

    public const string eFLAT = "FLAT";

    public const string eFLATOVAL = "FLATOVAL";

    public const string eFLAT_ROOF = "FLAT_ROOF";

    public const string eFLEXIBLESEGMENT = "FLEXIBLESEGMENT";

    public const string eFLOATING = "FLOATING";

    public const string eFLOODEDSHELLANDTUBE = "FLOODEDSHELLANDTUBE";

    public const string eFLOOR = "FLOOR";

    public const string eFLOORING = "FLOORING";

    public const string eFLOORTRAP = "FLOORTRAP";

    public const string eFLOORWASTE = "FLOORWASTE";

    public const string eFLOWMETER = "FLOWMETER";

    public const string eFLOWSENSOR = "FLOWSENSOR";

    public const string eFLUORESCENT = "FLUORESCENT";

    public const string eFLUSHING = "FLUSHING";

    public const string eFOLDING = "FOLDING";

    public const string eFOLDING_TO_LEFT = "FOLDING_TO_LEFT";

    public const string eFOLDING_TO_RIGHT = "FOLDING_TO_RIGHT";

    public const string eFOOTING_BEAM = "FOOTING_BEAM";

    public const string eFORCEUNIT = "FORCEUNIT";

    public const string eFORMEDDUCT = "FORMEDDUCT";

    public const string eFORMWORK = "FORMWORK";

    public const string eFOUNDATION = "FOUNDATION";

    public const string eFREEFORM = "FREEFORM";

    public const string eFREESTANDINGELECTRICHEATER = "FREESTANDINGELECTRICHEATER";

    public const string eFREESTANDINGFAN = "FREESTANDINGFAN";

    public const string eFREESTANDINGWATERCOOLER = "FREESTANDINGWATERCOOLER";

    public const string eFREESTANDINGWATERHEATER = "FREESTANDINGWATERHEATER";

    public const string eFREEZER = "FREEZER";

    public const string eFREQUENCY = "FREQUENCY";

    public const string eFREQUENCYMETER = "FREQUENCYMETER";

    public const string eFREQUENCYUNIT = "FREQUENCYUNIT";

    public const string eFRF = "FRF";

    public const string eFRICTION = "FRICTION";

    public const string eFRIDGE_FREEZER = "FRIDGE_FREEZER";

    public const string eFROSTSENSOR = "FROSTSENSOR";

    public const string eFUEL = "FUEL";

    public const string eFULL_NONLINEAR_THEORY = "FULL_NONLINEAR_THEORY";

    public const string eFUMEHOODEXHAUST = "FUMEHOODEXHAUST";

    public const string eFURNITUREINVENTORY = "FURNITUREINVENTORY";

    public const string eFUSEDISCONNECTOR = "FUSEDISCONNECTOR";

    public const string eF_INUSECONDITIONS = "F_INUSECONDITIONS";

    public const string eGABLE_ROOF = "GABLE_ROOF";

    public const string eGAMBREL_ROOF = "GAMBREL_ROOF";

    public const string eGAS = "GAS";

    public const string eGASAPPLIANCE = "GASAPPLIANCE";

    public const string eGASBOOSTER = "GASBOOSTER";

    public const string eGASBURNER = "GASBURNER";

    public const string eGASCOCK = "GASCOCK";

    public const string eGASDETECTIONPANEL = "GASDETECTIONPANEL";

    /// <summary>
    /// This entry and eGASDETECTIONPANEL share the start GASDETECT and the end PANEL and differ
    /// only in between. Each one matches only its own text, so code that should accept both values
    /// must name both entries.
    /// </summary>
    public const string eGASDETECTORPANEL = "GASDETECTORPANEL";

    public const string eGASHEATINGCOIL = "GASHEATINGCOIL";

    public const string eGASMETER = "GASMETER";

    public const string eGASSENSOR = "GASSENSOR";

    public const string eGASTAP = "GASTAP";

    public const string eGATE = "GATE";

    public const string eGATEWAY = "GATEWAY";

    public const string eGBP = "GBP";

    public const string eGENERAL = "GENERAL";

    public const string eGENERALISED_CONE = "GENERALISED_CONE";

    public const string eGFA = "GFA";

    public const string eGIGA = "GIGA";

    public const string eGIP = "GIP";

    public const string eGIRDER = "GIRDER";

    public const string eGLASS = "GLASS";

    public const string eGLOBAL_COORDS = "GLOBAL_COORDS";

    public const string eGLUE = "GLUE";

    public const string eGMD = "GMD";

    public const string eGRAM = "GRAM";

    public const string eGRAPH_VIEW = "GRAPH_VIEW";

    public const string eGRAVITYDAMPER = "GRAVITYDAMPER";

    public const string eGRAVITYRELIEFDAMPER = "GRAVITYRELIEFDAMPER";

    public const string eGRAY = "GRAY";

    public const string eGREASE = "GREASE";

    public const string eGREASEINTERCEPTOR = "GREASEINTERCEPTOR";

    public const string eGREATERTHAN = "GREATERTHAN";

    public const string eGREATERTHANOREQUALTO = "GREATERTHANOREQUALTO";

    public const string eGRILL = "GRILL";

    public const string eGRILLE = "GRILLE";

    public const string eGROUP = "GROUP";

    public const string eGRX = "GRX";

    public const string eGUARDRAIL = "GUARDRAIL";

    public const string eGULLYSUMP = "GULLYSUMP";

    public const string eGULLYTRAP = "GULLYTRAP";

    public const string eGUTTER = "GUTTER";

    public const string eGYPSUM = "GYPSUM";

    /// <summary>
    /// Like eA_QUALITYOFCOMPONENTS through eF_INUSECONDITIONS, this entry closes the block for its
    /// first letter, because the underscore in second place sorts after every letter. The later
    /// eP_, eQ_ and eT_ entries are placed the same way. No code here treats these entries as a
    /// group.
    /// </summary>
    public const string eG_MAINTENANCELEVEL = "G_MAINTENANCELEVEL";

    public const string eHALF_TURN_RAMP = "HALF_TURN_RAMP";

    public const string eHALF_TURN_STAIR = "HALF_TURN_STAIR";

    public const string eHALF_WINDING_STAIR = "HALF_WINDING_STAIR";

    public const string eHALOGEN = "HALOGEN";

    public const string eHANDDRYER = "HANDDRYER";

    public const string eHANDOPERATEDACTUATOR = "HANDOPERATEDACTUATOR";

    public const string eHANDRAIL = "HANDRAIL";

    public const string eHARD = "HARD";

    public const string eHARMONICFILTER = "HARMONICFILTER";

    public const string eHAZARDOUS = "HAZARDOUS";

    public const string eHEALTHANDSAFETY = "HEALTHANDSAFETY";

    public const string eHEATFLUXDENSITYUNIT = "HEATFLUXDENSITYUNIT";

    public const string eHEATING = "HEATING";

    public const string eHEATINGVALUEUNIT = "HEATINGVALUEUNIT";

    public const string eHEATPIPE = "HEATPIPE";

    public const string eHEATRECOVERY = "HEATRECOVERY";

    public const string eHEATSENSOR = "HEATSENSOR";

    public const string eHECTO = "HECTO";

    public const string eHENRY = "HENRY";

    public const string eHERMETIC = "HERMETIC";

    public const string eHERTZ = "HERTZ";

    public const string eHIGHPRESSUREMERCURY = "HIGHPRESSUREMERCURY";

    public const string eHIGHPRESSURESODIUM = "HIGHPRESSURESODIUM";

    public const string eHIGH_GRADE_STEEL = "HIGH_GRADE_STEEL";

    public const string eHIPPED_GABLE_ROOF = "HIPPED_GABLE_ROOF";

    public const string eHIP_ROOF = "HIP_ROOF";

    public const string eHKD = "HKD";

    public const string eHOLE = "HOLE";

    public const string eHOLLOWCORE = "HOLLOWCORE";

    public const string eHOME = "HOME";

    public const string eHOSEREEL = "HOSEREEL";

    public const string eHUF = "HUF";

    public const string eHUMIDISTAT = "HUMIDISTAT";

    public const string eHUMIDITYSENSOR = "HUMIDITYSENSOR";

    public const string eHVAC = "HVAC";

    public const string eHYDRAULICACTUATOR = "HYDRAULICACTUATOR";

    public const string eHYDRONICCOIL = "HYDRONICCOIL";

    public const string eHYPERBOLIC_ARC = "HYPERBOLIC_ARC";

    public const string eICE = "ICE";

    public const string eICK = "ICK";

    public const string eIDENTIFIERSENSOR = "IDENTIFIERSENSOR";

    public const string eIDR = "IDR";

    public const string eILLUMINANCEUNIT = "ILLUMINANCEUNIT";

    public const string eILS = "ILS";

    public const string eIMPACT = "IMPACT";

    public const string eIMPULSE = "IMPULSE";

    public const string eINCLUDEDIN = "INCLUDEDIN";

    public const string eINCLUDES = "INCLUDES";

    public const string eINDICATORPANEL = "INDICATORPANEL";

    public const string eINDIRECTDIRECTCOMBINATION = "INDIRECTDIRECTCOMBINATION";

    public const string eINDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER = "INDIRECTEVAPORATIVECOOLINGTOWERORCOILCOOLER";

    public const string eINDIRECTEVAPORATIVEPACKAGEAIRCOOLER = "INDIRECTEVAPORATIVEPACKAGEAIRCOOLER";

    public const string eINDIRECTEVAPORATIVEWETCOIL = "INDIRECTEVAPORATIVEWETCOIL";

    public const string eINDIRECTWATERHEATER = "INDIRECTWATERHEATER";

    public const string eINDUCTANCEUNIT = "INDUCTANCEUNIT";

    public const string eINDUCTION = "INDUCTION";

    public const string eINDUCTORBANK = "INDUCTORBANK";

    public const string eINFILTRATION = "INFILTRATION";

    public const string eINR = "INR";

    public const string eINSPECTIONCHAMBER = "INSPECTIONCHAMBER";

    public const string eINSPECTIONPIT = "INSPECTIONPIT";

    public const string eINSTALLATION = "INSTALLATION";

    public const string eINSULATION = "INSULATION";

    public const string eINTEGERCOUNTRATEUNIT = "INTEGERCOUNTRATEUNIT";

    public const string eINTERMEDIATEEVENT = "INTERMEDIATEEVENT";

    public const string eINTERNAL = "INTERNAL";

    public const string eINTERNALCOMBUSTION = "INTERNALCOMBUSTION";

    public const string eINTERSECTION = "INTERSECTION";

    public const string eINVERTER = "INVERTER";

    public const string eIN_PLANE_LOADING_2D = "IN_PLANE_LOADING_2D";

    public const string eIONCONCENTRATIONSENSOR = "IONCONCENTRATIONSENSOR";

    public const string eIONCONCENTRATIONUNIT = "IONCONCENTRATIONUNIT";

    public const string eIRIS = "IRIS";

    public const string eIRP = "IRP";

    public const string eIRREGULAR = "IRREGULAR";

    public const string eISOCONTOUR = "ISOCONTOUR";

    public const string eISOLATING = "ISOLATING";

    public const string eISOTHERMALMOISTURECAPACITYUNIT = "ISOTHERMALMOISTURECAPACITYUNIT";

    public const string eITL = "ITL";

    public const string eJALOUSIE = "JALOUSIE";

    public const string eJETGROUTING = "JETGROUTING";

    public const string eJMD = "JMD";

    public const string eJOD = "JOD";

    public const string eJOIST = "JOIST";

    public const string eJOULE = "JOULE";

    public const string eJPY = "JPY";

    public const string eJUNCTION = "JUNCTION";

    public const string eKELVIN = "KELVIN";

    public const string eKES = "KES";

    public const string eKEYPAD = "KEYPAD";

    public const string eKILO = "KILO";

    public const string eKILOPOINT = "KILOPOINT";

    public const string eKINEMATICVISCOSITYUNIT = "KINEMATICVISCOSITYUNIT";

    public const string eKITCHENMACHINE = "KITCHENMACHINE";

    public const string eKRW = "KRW";

    public const string eKWD = "KWD";

    public const string eKYD = "KYD";

    public const string eLACK_OF_FIT = "LACK_OF_FIT";

    public const string eLANDING = "LANDING";

    public const string eLANDSCAPING = "LANDSCAPING";

    public const string eLATENT = "LATENT";

    /// <summary>
    /// These three letters occur inside other entries, for example eOLED, eAIRCOOLED, eWATERCOOLED
    /// and eTHERMOSIPHONSEALEDTUBEHEATEXCHANGERS, so a Contains test with this entry would match
    /// them all. eLIGHTEMITTINGDIODE is a separate text, and nothing in this class maps one to the
    /// other.
    /// </summary>
    public const string eLED = "LED";

    public const string eLEFT = "LEFT";

    public const string eLENGTHUNIT = "LENGTHUNIT";

    public const string eLESSEE = "LESSEE";

    public const string eLESSOR = "LESSOR";

    public const string eLESSTHAN = "LESSTHAN";

    public const string eLESSTHANOREQUALTO = "LESSTHANOREQUALTO";

    public const string eLETTINGAGENT = "LETTINGAGENT";

    public const string eLEVELSENSOR = "LEVELSENSOR";

    public const string eLIFTINGGEAR = "LIFTINGGEAR";

    public const string eLIGATURE = "LIGATURE";

    public const string eLIGHT = "LIGHT";

    public const string eLIGHTDOME = "LIGHTDOME";

    public const string eLIGHTEMITTINGDIODE = "LIGHTEMITTINGDIODE";

    public const string eLIGHTING = "LIGHTING";

    public const string eLIGHTNINGPROTECTION = "LIGHTNINGPROTECTION";

    public const string eLIGHTSENSOR = "LIGHTSENSOR";

    public const string eLINEAR = "LINEAR";

    public const string eLINEARDIFFUSER = "LINEARDIFFUSER";

    public const string eLINEARFORCEUNIT = "LINEARFORCEUNIT";

    public const string eLINEARGRILLE = "LINEARGRILLE";

    public const string eLINEARMOMENTUNIT = "LINEARMOMENTUNIT";

    public const string eLINEARSTIFFNESSUNIT = "LINEARSTIFFNESSUNIT";

    public const string eLINEARVELOCITYUNIT = "LINEARVELOCITYUNIT";

    public const string eLINTEL = "LINTEL";

    public const string eLIVE_LOAD_Q = "LIVE_LOAD_Q";

    public const string eLKR = "LKR";

    public const string eLOADBEARING = "LOADBEARING";

    public const string eLOADING_3D = "LOADING_3D";

    public const string eLOAD_CASE = "LOAD_CASE";

    public const string eLOAD_COMBINATION = "LOAD_COMBINATION";

    public const string eLOAD_COMBINATION_GROUP = "LOAD_COMBINATION_GROUP";

    public const string eLOAD_GROUP = "LOAD_GROUP";

    public const string eLOCAL_COORDS = "LOCAL_COORDS";

    public const string eLOCKED = "LOCKED";

    public const string eLOGICALAND = "LOGICALAND";

    public const string eLOGICALNOTAND = "LOGICALNOTAND";

    public const string eLOGICALNOTOR = "LOGICALNOTOR";

    public const string eLOGICALOR = "LOGICALOR";

    public const string eLOGICALXOR = "LOGICALXOR";

    public const string eLOGISTIC = "LOGISTIC";

    public const string eLOG_LINEAR = "LOG_LINEAR";

    public const string eLOG_LOG = "LOG_LOG";

    public const string eLOUVER = "LOUVER";

    public const string eLOUVRE = "LOUVRE";

    public const string eLOWPRESSURESODIUM = "LOWPRESSURESODIUM";

    public const string eLOWVOLTAGEHALOGEN = "LOWVOLTAGEHALOGEN";

    public const string eLUF = "LUF";

    public const string eLUMEN = "LUMEN";

    public const string eLUMINOUSFLUXUNIT = "LUMINOUSFLUXUNIT";

    public const string eLUMINOUSINTENSITYDISTRIBUTIONUNIT = "LUMINOUSINTENSITYDISTRIBUTIONUNIT";

    public const string eLUMINOUSINTENSITYUNIT = "LUMINOUSINTENSITYUNIT";

    public const string eLUX = "LUX";

    public const string eMAGNETICFLUXDENSITYUNIT = "MAGNETICFLUXDENSITYUNIT";

    public const string eMAGNETICFLUXUNIT = "MAGNETICFLUXUNIT";

    public const string eMAIN = "MAIN";

    public const string eMAINTENANCE = "MAINTENANCE";

    public const string eMAINTENANCEWORKORDER = "MAINTENANCEWORKORDER";

    public const string eMAINVOLTAGEHALOGEN = "MAINVOLTAGEHALOGEN";

    public const string eMANHOLE = "MANHOLE";

    public const string eMANSARD_ROOF = "MANSARD_ROOF";

    public const string eMANUALPULLBOX = "MANUALPULLBOX";

    public const string eMANUFACTURE = "MANUFACTURE";

    public const string eMANUFACTURER = "MANUFACTURER";

    public const string eMARK = "MARK";

    public const string eMASONRY = "MASONRY";

    public const string eMASSDENSITYUNIT = "MASSDENSITYUNIT";

    public const string eMASSFLOWRATEUNIT = "MASSFLOWRATEUNIT";

    public const string eMASSPERLENGTHUNIT = "MASSPERLENGTHUNIT";

    public const string eMASSUNIT = "MASSUNIT";

    public const string eMATT = "MATT";

    public const string eMEASURED = "MEASURED";

    public const string eMECHANICALENGINEER = "MECHANICALENGINEER";

    public const string eMECHANICALFORCEDDRAFT = "MECHANICALFORCEDDRAFT";

    public const string eMECHANICALINDUCEDDRAFT = "MECHANICALINDUCEDDRAFT";

    public const string eMEGA = "MEGA";

    public const string eMEMBER = "MEMBER";

    public const string eMEMBRANE = "MEMBRANE";

    public const string eMEMBRANE_ELEMENT = "MEMBRANE_ELEMENT";

    public const string eMERGECONFLICT = "MERGECONFLICT";

    public const string eMETAL = "METAL";

    public const string eMETALHALIDE = "METALHALIDE";

    public const string eMETERCHAMBER = "METERCHAMBER";

    public const string eMETRE = "METRE";

    public const string eMICRO = "MICRO";

    public const string eMICROPHONE = "MICROPHONE";

    public const string eMICROWAVE = "MICROWAVE";

    public const string eMIDDLE = "MIDDLE";

    public const string eMILEPOINT = "MILEPOINT";

    public const string eMILLI = "MILLI";

    public const string eMIMICPANEL = "MIMICPANEL";

    public const string eMIRROR = "MIRROR";

    public const string eMITER = "MITER";

    public const string eMIXING = "MIXING";

    /// <summary>
    /// This entry and eMODEL_VIEW differ only by the underscore. Ordinal order puts this one first,
    /// because V (0x56) sorts before the underscore (0x5F). A step that removed underscores before
    /// comparing would make a Value of MODEL_VIEW equal this entry too.
    /// </summary>
    public const string eMODELVIEW = "MODELVIEW";

    public const string eMODEL_VIEW = "MODEL_VIEW";

    public const string eMODEM = "MODEM";

    public const string eMODIFIED = "MODIFIED";

    /// <summary>
    /// This text begins with eMODIFIED and ends with eADDED, and eMODIFIEDDELETED likewise ends
    /// with eDELETED. For a Value of MODIFIEDADDED, StartsWith(eMODIFIED), EndsWith(eADDED) and
    /// equality with this entry are all true. Yet == with eMODIFIED or with eADDED is false, so
    /// only equality picks out a single entry.
    /// </summary>
    public const string eMODIFIEDADDED = "MODIFIEDADDED";

    public const string eMODIFIEDDELETED = "MODIFIEDDELETED";

    public const string eMODULUSOFELASTICITYUNIT = "MODULUSOFELASTICITYUNIT";

    public const string eMODULUSOFLINEARSUBGRADEREACTIONUNIT = "MODULUSOFLINEARSUBGRADEREACTIONUNIT";

    public const string eMODULUSOFROTATIONALSUBGRADEREACTIONUNIT = "MODULUSOFROTATIONALSUBGRADEREACTIONUNIT";

    public const string eMODULUSOFSUBGRADEREACTIONUNIT = "MODULUSOFSUBGRADEREACTIONUNIT";

    public const string eMOISTUREDIFFUSIVITYUNIT = "MOISTUREDIFFUSIVITYUNIT";

    public const string eMOISTURESENSOR = "MOISTURESENSOR";

    public const string eMOLDING = "MOLDING";

    public const string eMOLE = "MOLE";

    public const string eMOLECULARWEIGHTUNIT = "MOLECULARWEIGHTUNIT";

    public const string eMOMENTARYSWITCH = "MOMENTARYSWITCH";

    public const string eMOMENTOFINERTIAUNIT = "MOMENTOFINERTIAUNIT";

    /// <summary>
    /// This text is a prefix of eMONTHLY_BY_DAY_OF_MONTH and eMONTHLY_BY_POSITION, and each of the
    /// three matches only itself. The yearly entries have no plain counterpart: no entry is exactly
    /// YEARLY, so a Value of YEARLY would equal nothing in the table.
    /// </summary>
    public const string eMONTHLY = "MONTHLY";

    public const string eMONTHLY_BY_DAY_OF_MONTH = "MONTHLY_BY_DAY_OF_MONTH";

    public const string eMONTHLY_BY_POSITION = "MONTHLY_BY_POSITION";

    public const string eMORTAR = "MORTAR";

    public const string eMOTORCONTROLCENTRE = "MOTORCONTROLCENTRE";

    public const string eMOVABLE = "MOVABLE";

    public const string eMOVE = "MOVE";

    public const string eMOVEMENTSENSOR = "MOVEMENTSENSOR";

    public const string eMOVEORDER = "MOVEORDER";

    public const string eMOVINGWALKWAY = "MOVINGWALKWAY";

    public const string eMTL = "MTL";

    public const string eMULLION = "MULLION";

    public const string eMULTIPLY = "MULTIPLY";

    public const string eMULTIPOSITION = "MULTIPOSITION";

    public const string eMUNICIPALSOLIDWASTE = "MUNICIPALSOLIDWASTE";

    public const string eMUR = "MUR";

    public const string eMXN = "MXN";

    public const string eMYR = "MYR";

    public const string eNAIL = "NAIL";

    public const string eNAILPLATE = "NAILPLATE";

    public const string eNANO = "NANO";

    public const string eNATURALDRAFT = "NATURALDRAFT";

    public const string eNC = "NC";

    public const string eNEGATIVE = "NEGATIVE";

    public const string eNETWORKAPPLIANCE = "NETWORKAPPLIANCE";

    public const string eNETWORKBRIDGE = "NETWORKBRIDGE";

    public const string eNETWORKHUB = "NETWORKHUB";

    public const string eNEWTON = "NEWTON";

    public const string eNLG = "NLG";

    public const string eNOCHANGE = "NOCHANGE";

    public const string eNOK = "NOK";

    public const string eNOTCH = "NOTCH";

    public const string eNOTCONSUMED = "NOTCONSUMED";

    /// <summary>
    /// Value returns whatever text the native side gives. Nothing in this class puts this entry or
    /// eUSERDEFINED in place of an unknown text. A text that matches no entry just fails every
    /// comparison, and the caller decides what happens next.
    /// </summary>
    public const string eNOTDEFINED = "NOTDEFINED";

    public const string eNOTEQUALTO = "NOTEQUALTO";

    public const string eNOTINCLUDEDIN = "NOTINCLUDEDIN";

    public const string eNOTINCLUDES = "NOTINCLUDES";

    public const string eNOTKNOWN = "NOTKNOWN";

    public const string eNOTOCCUPIED = "NOTOCCUPIED";

    public const string eNR = "NR";

    /// <summary>
    /// These four letters are ordinary text, not a null reference. When no text comes back, Value
    /// yields an empty string, and that equals none of the entries. So "" == eNULL is false, and a
    /// check against this entry and a string.IsNullOrEmpty check on Value test different things.
    /// </summary>
    public const string eNULL = "NULL";

    public const string eNZD = "NZD";

    public const string eOBSTRUCTION = "OBSTRUCTION";

    public const string eOCCUPANCY = "OCCUPANCY";

    public const string eOCCUPIED = "OCCUPIED";

    public const string eODORFILTER = "ODORFILTER";

    public const string eOFFICE = "OFFICE";

    public const string eOHM = "OHM";

    public const string eOIL = "OIL";

    public const string eOILFILTER = "OILFILTER";

    public const string eOILINTERCEPTOR = "OILINTERCEPTOR";

    public const string eOILMETER = "OILMETER";

    public const string eOLED = "OLED";

    public const string eOMR = "OMR";

    public const string eOPACITY = "OPACITY";

    public const string eOPENING = "OPENING";

    public const string eOPENTYPE = "OPENTYPE";

    public const string eOPERATION = "OPERATION";

    public const string eOPERATIONAL = "OPERATIONAL";

    public const string eOPTIMISTICREFERENCESERVICELIFE = "OPTIMISTICREFERENCESERVICELIFE";

    public const string eORIGIN = "ORIGIN";

    public const string eOTHEROPERATION = "OTHEROPERATION";

    public const string eOTHER_CONSTRUCTION = "OTHER_CONSTRUCTION";

    public const string eOUTERSHELL = "OUTERSHELL";

    public const string eOUT_PLANE_LOADING_2D = "OUT_PLANE_LOADING_2D";

    public const string eOWNER = "OWNER";

    public const string eOXYGENGENERATOR = "OXYGENGENERATOR";

    public const string eOXYGENPLANT = "OXYGENPLANT";

    public const string ePAD_FOOTING = "PAD_FOOTING";

    public const string ePAINTING = "PAINTING";

    public const string ePANEL = "PANEL";

    public const string ePANELRADIATOR = "PANELRADIATOR";

    public const string ePARABOLA = "PARABOLA";

    public const string ePARABOLIC_ARC = "PARABOLIC_ARC";

    public const string ePARAMETER = "PARAMETER";

    public const string ePARAPET = "PARAPET";

    public const string ePARKING = "PARKING";

    public const string ePARTIAL = "PARTIAL";

    public const string ePARTIALLYCONSUMED = "PARTIALLYCONSUMED";

    public const string ePARTIALLYOCCUPIED = "PARTIALLYOCCUPIED";

    public const string ePARTITIONING = "PARTITIONING";

    public const string ePASCAL = "PASCAL";

    public const string ePASSIVE = "PASSIVE";

    public const string ePAVILION_ROOF = "PAVILION_ROOF";

    public const string ePAVING = "PAVING";

    /// <summary>
    /// ePCURVE_S1 and ePCURVE_S2 differ only in their last digit. Their P is followed by C, so
    /// neither belongs to the block that StartsWith("P_") selects, and that test still picks out
    /// only the seven eP_ entries.
    /// </summary>
    public const string ePCURVE_S1 = "PCURVE_S1";

    public const string ePCURVE_S2 = "PCURVE_S2";

    public const string ePEOPLE = "PEOPLE";

    public const string ePERMANENT_G = "PERMANENT_G";

    public const string ePERSONAL = "PERSONAL";

    public const string ePESSIMISTICREFERENCESERVICELIFE = "PESSIMISTICREFERENCESERVICELIFE";

    public const string ePETA = "PETA";

    public const string ePETROL = "PETROL";

    public const string ePETROLINTERCEPTOR = "PETROLINTERCEPTOR";

    public const string ePGK = "PGK";

    public const string ePHASEANGLEMETER = "PHASEANGLEMETER";

    public const string ePHONE = "PHONE";

    public const string ePHONG = "PHONG";

    public const string ePHOTOCOPIER = "PHOTOCOPIER";

    public const string ePHP = "PHP";

    public const string ePHSENSOR = "PHSENSOR";

    public const string ePHUNIT = "PHUNIT";

    public const string ePHYSICAL = "PHYSICAL";

    public const string ePICO = "PICO";

    public const string ePIECEWISEBINARY = "PIECEWISEBINARY";

    public const string ePIECEWISECONSTANT = "PIECEWISECONSTANT";

    public const string ePIECEWISECONTINUOUS = "PIECEWISECONTINUOUS";

    public const string ePIECEWISE_BEZIER_KNOTS = "PIECEWISE_BEZIER_KNOTS";

    public const string ePILASTER = "PILASTER";

    public const string ePILE_CAP = "PILE_CAP";

    public const string ePIN_JOINED_MEMBER = "PIN_JOINED_MEMBER";

    public const string ePIPE = "PIPE";

    public const string ePIVOTHORIZONTAL = "PIVOTHORIZONTAL";

    public const string ePIVOTVERTICAL = "PIVOTVERTICAL";

    public const string ePKR = "PKR";

    public const string ePLAIN = "PLAIN";

    public const string ePLANARFORCEUNIT = "PLANARFORCEUNIT";

    public const string ePLANEANGLEUNIT = "PLANEANGLEUNIT";

    public const string ePLANE_SURF = "PLANE_SURF";

    public const string ePLANNED = "PLANNED";

    public const string ePLAN_VIEW = "PLAN_VIEW";

    public const string ePLASTIC = "PLASTIC";

    public const string ePLATE = "PLATE";

    public const string ePLAYER = "PLAYER";

    public const string ePLN = "PLN";

    public const string ePLUMBING = "PLUMBING";

    public const string ePLUMBINGWALL = "PLUMBINGWALL";

    public const string ePNEUMATICACTUATOR = "PNEUMATICACTUATOR";

    public const string ePOINTSOURCE = "POINTSOURCE";

    public const string ePOLYGONAL = "POLYGONAL";

    public const string ePOLYLINE_FORM = "POLYLINE_FORM";

    public const string ePOLYPHASE = "POLYPHASE";

    public const string ePOSITIVE = "POSITIVE";

    public const string ePOST = "POST";

    public const string ePOWER = "POWER";

    public const string ePOWERFACTORMETER = "POWERFACTORMETER";

    public const string ePOWERGENERATION = "POWERGENERATION";

    public const string ePOWEROUTLET = "POWEROUTLET";

    public const string ePOWERUNIT = "POWERUNIT";

    public const string ePRECASTPANEL = "PRECASTPANEL";

    public const string ePRECAST_CONCRETE = "PRECAST_CONCRETE";

    public const string ePREDICTED = "PREDICTED";

    public const string ePREFAB_STEEL = "PREFAB_STEEL";

    public const string ePREFORMED = "PREFORMED";

    public const string ePRESSUREGAUGE = "PRESSUREGAUGE";

    public const string ePRESSUREREDUCING = "PRESSUREREDUCING";

    public const string ePRESSURERELIEF = "PRESSURERELIEF";

    public const string ePRESSURESENSOR = "PRESSURESENSOR";

    public const string ePRESSUREUNIT = "PRESSUREUNIT";

    public const string ePRESSUREVESSEL = "PRESSUREVESSEL";

    public const string ePRESTRESSING_P = "PRESTRESSING_P";

    public const string ePRICEDBILLOFQUANTITIES = "PRICEDBILLOFQUANTITIES";

    public const string ePRIMARY = "PRIMARY";

    public const string ePRINTER = "PRINTER";

    public const string ePROCESS = "PROCESS";

    public const string ePRODUCT = "PRODUCT";

    public const string ePROGRAMMABLE = "PROGRAMMABLE";

    public const string ePROJECT = "PROJECT";

    public const string ePROJECTED_LENGTH = "PROJECTED_LENGTH";

    public const string ePROJECTMANAGER = "PROJECTMANAGER";

    public const string ePROJECTOR = "PROJECTOR";

    public const string ePROPELLORAXIAL = "PROPELLORAXIAL";

    public const string ePROPORTIONAL = "PROPORTIONAL";

    public const string ePROPORTIONALINTEGRAL = "PROPORTIONALINTEGRAL";

    public const string ePROPORTIONALINTEGRALDERIVATIVE = "PROPORTIONALINTEGRALDERIVATIVE";

    public const string ePROPPING = "PROPPING";

    public const string ePROVISIONFORSPACE = "PROVISIONFORSPACE";

    public const string ePROVISIONFORVOID = "PROVISIONFORVOID";

    /// <summary>
    /// The PSET_ and QTO_ entries share endings. OCCURRENCEDRIVEN, TYPEDRIVENONLY and
    /// TYPEDRIVENOVERRIDE each appear under both starts, while PERFORMANCEDRIVEN appears only under
    /// PSET_. An EndsWith test on a shared ending matches one entry from each group; equality with
    /// a full entry matches only that entry.
    /// </summary>
    public const string ePSET_OCCURRENCEDRIVEN = "PSET_OCCURRENCEDRIVEN";

    public const string ePSET_PERFORMANCEDRIVEN = "PSET_PERFORMANCEDRIVEN";

    public const string ePSET_TYPEDRIVENONLY = "PSET_TYPEDRIVENONLY";

    public const string ePSET_TYPEDRIVENOVERRIDE = "PSET_TYPEDRIVENOVERRIDE";

    public const string ePTN = "PTN";

    public const string ePUBLIC = "PUBLIC";

    public const string ePUMPING = "PUMPING";

    public const string ePUNCHING = "PUNCHING";

    public const string ePURCHASE = "PURCHASE";

    public const string ePURCHASEORDER = "PURCHASEORDER";

    public const string ePURLIN = "PURLIN";

    /// <summary>
    /// The P_ entries come after ePURLIN because the underscore sorts after U in ordinal order.
    /// They form a block of seven, from this entry to eP_TABLEVALUE. No other entry has an
    /// underscore right after its P, so StartsWith("P_") selects exactly these seven, and no code
    /// here treats them as a set.
    /// </summary>
    public const string eP_BOUNDEDVALUE = "P_BOUNDEDVALUE";

    public const string eP_COMPLEX = "P_COMPLEX";

    public const string eP_ENUMERATEDVALUE = "P_ENUMERATEDVALUE";

    public const string eP_LISTVALUE = "P_LISTVALUE";

    public const string eP_REFERENCEVALUE = "P_REFERENCEVALUE";

    public const string eP_SINGLEVALUE = "P_SINGLEVALUE";

    public const string eP_TABLEVALUE = "P_TABLEVALUE";

    public const string eQAR = "QAR";

    public const string eQTO_OCCURRENCEDRIVEN = "QTO_OCCURRENCEDRIVEN";

    public const string eQTO_TYPEDRIVENONLY = "QTO_TYPEDRIVENONLY";

    public const string eQTO_TYPEDRIVENOVERRIDE = "QTO_TYPEDRIVENOVERRIDE";

    public const string eQUADRIC_SURF = "QUADRIC_SURF";

    public const string eQUARTER_TURN_RAMP = "QUARTER_TURN_RAMP";

    public const string eQUARTER_TURN_STAIR = "QUARTER_TURN_STAIR";

    public const string eQUARTER_WINDING_STAIR = "QUARTER_WINDING_STAIR";

    public const string eQUASI_UNIFORM_KNOTS = "QUASI_UNIFORM_KNOTS";

    /// <summary>
    /// Q_AREA and AREA are different texts, so a Value of Q_AREA equals this entry only and not
    /// eAREA. The Q_ block holds seven entries, from this one to eQ_WEIGHT. Like the P_ block, it
    /// follows the texts that begin with QU, in ordinal order.
    /// </summary>
    public const string eQ_AREA = "Q_AREA";

    public const string eQ_COMPLEX = "Q_COMPLEX";

    public const string eQ_COUNT = "Q_COUNT";

    public const string eQ_LENGTH = "Q_LENGTH";

    public const string eQ_TIME = "Q_TIME";

    public const string eQ_VOLUME = "Q_VOLUME";

    public const string eQ_WEIGHT = "Q_WEIGHT";

    public const string eRADIAL = "RADIAL";

    public const string eRADIAN = "RADIAN";

    public const string eRADIANT = "RADIANT";

    public const string eRADIANTHEATER = "RADIANTHEATER";

    public const string eRADIATIONSENSOR = "RADIATIONSENSOR";

    public const string eRADIATOR = "RADIATOR";

    public const string eRADIOACTIVITYSENSOR = "RADIOACTIVITYSENSOR";

    public const string eRADIOACTIVITYUNIT = "RADIOACTIVITYUNIT";

    public const string eRAFTER = "RAFTER";

    public const string eRAIN = "RAIN";

    public const string eRAINBOW_ROOF = "RAINBOW_ROOF";

    public const string eRAINWATER = "RAINWATER";

    public const string eRAINWATERHOPPER = "RAINWATERHOPPER";

    public const string eREADONLY = "READONLY";

    public const string eREADONLYLOCKED = "READONLYLOCKED";

    public const string eREADWRITE = "READWRITE";

    /// <summary>
    /// eLOCKED is the end of this text and of eREADONLYLOCKED. EndsWith(eLOCKED) is true for
    /// READWRITELOCKED, READONLYLOCKED and LOCKED, but equality with this entry holds only for
    /// READWRITELOCKED. eREADWRITE is likewise a prefix of this text and still matches only
    /// READWRITE.
    /// </summary>
    public const string eREADWRITELOCKED = "READWRITELOCKED";

    public const string eRECEIVER = "RECEIVER";

    public const string eRECESS = "RECESS";

    public const string eRECIPROCATING = "RECIPROCATING";

    public const string eRECIRCULATEDAIR = "RECIRCULATEDAIR";

    public const string eRECTANGULAR = "RECTANGULAR";

    public const string eRECTIFIER = "RECTIFIER";

    public const string eREDUCER = "REDUCER";

    public const string eREFERENCESERVICELIFE = "REFERENCESERVICELIFE";

    public const string eREFLECTED_PLAN_VIEW = "REFLECTED_PLAN_VIEW";

    public const string eREFLECTION = "REFLECTION";

    public const string eREFRIGERATION = "REFRIGERATION";

    public const string eREFRIGERATOR = "REFRIGERATOR";

    public const string eREGISTER = "REGISTER";

    public const string eREGULATING = "REGULATING";

    public const string eREINFORCEMENT_UNIT = "REINFORCEMENT_UNIT";

    public const string eRELATIVEHUMIDITY = "RELATIVEHUMIDITY";

    public const string eRELAY = "RELAY";

    public const string eRELIEFDAMPER = "RELIEFDAMPER";

    public const string eRELUCTANCESYNCHRONOUS = "RELUCTANCESYNCHRONOUS";

    public const string eREMOVABLECASEMENT = "REMOVABLECASEMENT";

    public const string eREMOVAL = "REMOVAL";

    public const string eRENOVATION = "RENOVATION";

    public const string eREPEATER = "REPEATER";

    public const string eREQUIREMENT = "REQUIREMENT";

    public const string eRESELLER = "RESELLER";

    public const string eRESIDUALCURRENT = "RESIDUALCURRENT";

    public const string eRESIDUALCURRENTCIRCUITBREAKER = "RESIDUALCURRENTCIRCUITBREAKER";

    public const string eRESIDUALCURRENTSWITCH = "RESIDUALCURRENTSWITCH";

    public const string eRESOURCE = "RESOURCE";

    public const string eRESTRICTED = "RESTRICTED";

    public const string eREVISION = "REVISION";

    public const string eREVOLVING = "REVOLVING";

    public const string eRIGHT = "RIGHT";

    public const string eRIGIDSEGMENT = "RIGIDSEGMENT";

    public const string eRIGID_FRAME = "RIGID_FRAME";

    public const string eRIGID_JOINED_MEMBER = "RIGID_JOINED_MEMBER";

    public const string eRING = "RING";

    public const string eRIVET = "RIVET";

    public const string eROLLINGPISTON = "ROLLINGPISTON";

    public const string eROLLINGUP = "ROLLINGUP";

    public const string eROOF = "ROOF";

    public const string eROOFDRAIN = "ROOFDRAIN";

    public const string eROOFING = "ROOFING";

    public const string eROOFTOPUNIT = "ROOFTOPUNIT";

    public const string eROTARY = "ROTARY";

    public const string eROTARYVANE = "ROTARYVANE";

    public const string eROTARYWHEEL = "ROTARYWHEEL";

    public const string eROTATIONALFREQUENCYUNIT = "ROTATIONALFREQUENCYUNIT";

    public const string eROTATIONALMASSUNIT = "ROTATIONALMASSUNIT";

    public const string eROTATIONALSTIFFNESSUNIT = "ROTATIONALSTIFFNESSUNIT";

    public const string eROUND = "ROUND";

    public const string eROUTER = "ROUTER";

    public const string eRULED_SURF = "RULED_SURF";

    public const string eRUNAROUNDCOILLOOP = "RUNAROUNDCOILLOOP";

    public const string eRUR = "RUR";

    public const string eSAFETYCUTOFF = "SAFETYCUTOFF";

    public const string eSANITARYFOUNTAIN = "SANITARYFOUNTAIN";

    public const string eSAR = "SAR";

    public const string eSCANNER = "SCANNER";

    public const string eSCHEDULEOFRATES = "SCHEDULEOFRATES";

    public const string eSCR = "SCR";

    public const string eSCREEN = "SCREEN";

    public const string eSCREW = "SCREW";

    public const string eSCROLL = "SCROLL";

    public const string eSECOND = "SECOND";

    public const string eSECONDARY = "SECONDARY";

    public const string eSECONDSHIFT = "SECONDSHIFT";

    public const string eSECOND_ORDER_THEORY = "SECOND_ORDER_THEORY";

    public const string eSECTIONAL = "SECTIONAL";

    public const string eSECTIONALRADIATOR = "SECTIONALRADIATOR";

    public const string eSECTIONAREAINTEGRALUNIT = "SECTIONAREAINTEGRALUNIT";

    public const string eSECTIONMODULUSUNIT = "SECTIONMODULUSUNIT";

    public const string eSECTION_VIEW = "SECTION_VIEW";

    public const string eSECURITY = "SECURITY";

    public const string eSECURITYLIGHTING = "SECURITYLIGHTING";

    public const string eSEK = "SEK";

    public const string eSELECTORSWITCH = "SELECTORSWITCH";

    public const string eSELFILLUMINATION = "SELFILLUMINATION";

    public const string eSEMIHERMETIC = "SEMIHERMETIC";

    public const string eSENSIBLE = "SENSIBLE";

    public const string eSETTLEMENT_U = "SETTLEMENT_U";

    public const string eSEWAGE = "SEWAGE";

    public const string eSGD = "SGD";

    public const string eSHADING = "SHADING";

    public const string eSHEAR = "SHEAR";

    public const string eSHEARCONNECTOR = "SHEARCONNECTOR";

    public const string eSHEARMODULUSUNIT = "SHEARMODULUSUNIT";

    public const string eSHED_ROOF = "SHED_ROOF";

    public const string eSHEET = "SHEET";

    public const string eSHELF = "SHELF";

    public const string eSHELL = "SHELL";

    public const string eSHELLANDCOIL = "SHELLANDCOIL";

    public const string eSHELLANDTUBE = "SHELLANDTUBE";

    public const string eSHININESS = "SHININESS";

    public const string eSHOE = "SHOE";

    public const string eSHOWER = "SHOWER";

    public const string eSHRINKAGE = "SHRINKAGE";

    public const string eSHUTDOWN = "SHUTDOWN";

    public const string eSHUTTER = "SHUTTER";

    public const string eSIDEHUNGLEFTHAND = "SIDEHUNGLEFTHAND";

    public const string eSIDEHUNGRIGHTHAND = "SIDEHUNGRIGHTHAND";

    public const string eSIEMENS = "SIEMENS";

    public const string eSIEVERT = "SIEVERT";

    public const string eSIGNAL = "SIGNAL";

    public const string eSIMULATED = "SIMULATED";

    /// <summary>
    /// This text appears inside eCOSINECURVE, so Contains or EndsWith with this entry would also
    /// accept COSINECURVE, while equality keeps the two apart. eSINUS is one more separate text; it
    /// shares the start SIN with this entry but matches only itself.
    /// </summary>
    public const string eSINECURVE = "SINECURVE";

    public const string eSINGLESCREW = "SINGLESCREW";

    public const string eSINGLESTAGE = "SINGLESTAGE";

    public const string eSINGLE_PANEL = "SINGLE_PANEL";

    public const string eSINGLE_SWING_LEFT = "SINGLE_SWING_LEFT";

    public const string eSINGLE_SWING_RIGHT = "SINGLE_SWING_RIGHT";

    public const string eSINK = "SINK";

    public const string eSINUS = "SINUS";

    public const string eSIREN = "SIREN";

    public const string eSITE = "SITE";

    public const string eSITEGRADING = "SITEGRADING";

    public const string eSKETCH_VIEW = "SKETCH_VIEW";

    public const string eSKIRTINGBOARD = "SKIRTINGBOARD";

    public const string eSKP = "SKP";

    public const string eSKYLIGHT = "SKYLIGHT";

    public const string eSLAB_FIELD = "SLAB_FIELD";

    public const string eSLEEVING = "SLEEVING";

    public const string eSLIDING = "SLIDING";

    public const string eSLIDINGHORIZONTAL = "SLIDINGHORIZONTAL";

    public const string eSLIDINGVERTICAL = "SLIDINGVERTICAL";

    public const string eSLIDING_TO_LEFT = "SLIDING_TO_LEFT";

    public const string eSLIDING_TO_RIGHT = "SLIDING_TO_RIGHT";

    public const string eSMOKEDAMPER = "SMOKEDAMPER";

    public const string eSMOKESENSOR = "SMOKESENSOR";

    public const string eSNOW_S = "SNOW_S";

    public const string eSOFA = "SOFA";

    public const string eSOFT = "SOFT";

    public const string eSOLARCOLLECTOR = "SOLARCOLLECTOR";

    public const string eSOLARPANEL = "SOLARPANEL";

    public const string eSOLIDANGLEUNIT = "SOLIDANGLEUNIT";

    public const string eSOLIDWALL = "SOLIDWALL";

    public const string eSOUNDPOWERLEVELUNIT = "SOUNDPOWERLEVELUNIT";

    public const string eSOUNDPOWERUNIT = "SOUNDPOWERUNIT";

    public const string eSOUNDPRESSURELEVELUNIT = "SOUNDPRESSURELEVELUNIT";

    public const string eSOUNDPRESSUREUNIT = "SOUNDPRESSUREUNIT";

    public const string eSOUNDSENSOR = "SOUNDSENSOR";

    public const string eSOURCE = "SOURCE";

    public const string eSOURCEANDSINK = "SOURCEANDSINK";

    public const string eSPACE = "SPACE";

    public const string eSPACEINVENTORY = "SPACEINVENTORY";

    public const string eSPANDREL = "SPANDREL";

    public const string eSPEAKER = "SPEAKER";

    public const string eSPECIFICATION = "SPECIFICATION";

    public const string eSPECIFICHEATCAPACITYUNIT = "SPECIFICHEATCAPACITYUNIT";

    public const string eSPECULAR = "SPECULAR";

    public const string eSPHERICAL_SURF = "SPHERICAL_SURF";

    public const string eSPIRAL = "SPIRAL";

    public const string eSPIRAL_RAMP = "SPIRAL_RAMP";

    public const string eSPIRAL_STAIR = "SPIRAL_STAIR";

    public const string eSPLITCASE = "SPLITCASE";

    public const string eSPLITSYSTEM = "SPLITSYSTEM";

    public const string eSPOOL = "SPOOL";

    public const string eSPRING = "SPRING";

    public const string eSPRINKLER = "SPRINKLER";

    public const string eSPRINKLERDEFLECTOR = "SPRINKLERDEFLECTOR";

    /// <summary>
    /// This text ends with the text of eMETRE, as eCUBIC_METRE does. A Value of SQUARE_METRE equals
    /// only this entry. EndsWith(eMETRE) would accept METRE, SQUARE_METRE and CUBIC_METRE alike.
    /// </summary>
    public const string eSQUARE_METRE = "SQUARE_METRE";

    public const string eSTANDALONE = "STANDALONE";

    public const string eSTANDARD = "STANDARD";

    public const string eSTAPLE = "STAPLE";

    public const string eSTARTER = "STARTER";

    public const string eSTARTEVENT = "STARTEVENT";

    public const string eSTARTUP = "STARTUP";

    public const string eSTART_FINISH = "START_FINISH";

    public const string eSTART_START = "START_START";

    public const string eSTATION = "STATION";

    public const string eSTEAM = "STEAM";

    public const string eSTEAMHEATINGCOIL = "STEAMHEATINGCOIL";

    public const string eSTEAMINJECTION = "STEAMINJECTION";

    public const string eSTEAMTRAP = "STEAMTRAP";

    public const string eSTEEL = "STEEL";

    public const string eSTEELWORK = "STEELWORK";

    public const string eSTERADIAN = "STERADIAN";

    public const string eSTOPCOCK = "STOPCOCK";

    public const string eSTORAGE = "STORAGE";

    public const string eSTORMWATER = "STORMWATER";

    public const string eSTRAIGHT = "STRAIGHT";

    public const string eSTRAIGHT_RUN_RAMP = "STRAIGHT_RUN_RAMP";

    public const string eSTRAIGHT_RUN_STAIR = "STRAIGHT_RUN_STAIR";

    public const string eSTRAINER = "STRAINER";

    public const string eSTRAND = "STRAND";

    public const string eSTRAUSS = "STRAUSS";

    public const string eSTRINGER = "STRINGER";

    public const string eSTRIP_FOOTING = "STRIP_FOOTING";

    public const string eSTRUCTURALENGINEER = "STRUCTURALENGINEER";

    public const string eSTRUT = "STRUT";

    public const string eSTUD = "STUD";

    public const string eSTUDSHEARCONNECTOR = "STUDSHEARCONNECTOR";

    public const string eSUBCONTRACTOR = "SUBCONTRACTOR";

    public const string eSUBMERSIBLEPUMP = "SUBMERSIBLEPUMP";

    public const string eSUBTRACT = "SUBTRACT";

    public const string eSUMP = "SUMP";

    public const string eSUMPPUMP = "SUMPPUMP";

    public const string eSUPPLIER = "SUPPLIER";

    public const string eSUPPORT = "SUPPORT";

    public const string eSURF_OF_LINEAR_EXTRUSION = "SURF_OF_LINEAR_EXTRUSION";

    public const string eSURF_OF_REVOLUTION = "SURF_OF_REVOLUTION";

    public const string eSURVEYING = "SURVEYING";

    public const string eSWINGING = "SWINGING";

    public const string eSWING_FIXED_LEFT = "SWING_FIXED_LEFT";

    public const string eSWING_FIXED_RIGHT = "SWING_FIXED_RIGHT";

    public const string eSWITCHBOARD = "SWITCHBOARD";

    public const string eSWITCHDISCONNECTOR = "SWITCHDISCONNECTOR";

    public const string eSWITCHER = "SWITCHER";

    public const string eSYNCHRONOUS = "SYNCHRONOUS";

    public const string eSYSTEM_IMPERFECTION = "SYSTEM_IMPERFECTION";

    public const string eTABLE = "TABLE";

    public const string eTAG = "TAG";

    public const string eTAPERED = "TAPERED";

    public const string eTARGET = "TARGET";

    public const string eTEE = "TEE";

    public const string eTELEPHONE = "TELEPHONE";

    public const string eTELEPHONEOUTLET = "TELEPHONEOUTLET";

    public const string eTEMPERATUREGRADIENTUNIT = "TEMPERATUREGRADIENTUNIT";

    public const string eTEMPERATURERATEOFCHANGEUNIT = "TEMPERATURERATEOFCHANGEUNIT";

    public const string eTEMPERATURESENSOR = "TEMPERATURESENSOR";

    public const string eTEMPERATURE_T = "TEMPERATURE_T";

    public const string eTENANT = "TENANT";

    public const string eTENDER = "TENDER";

    public const string eTENSIONING_END = "TENSIONING_END";

    public const string eTENSION_MEMBER = "TENSION_MEMBER";

    public const string eTERA = "TERA";

    public const string eTERRAIN = "TERRAIN";

    public const string eTERTIARY = "TERTIARY";

    public const string eTESLA = "TESLA";

    public const string eTEXTURE = "TEXTURE";

    public const string eTEXTURED = "TEXTURED";

    public const string eTHB = "THB";

    public const string eTHERMAL = "THERMAL";

    public const string eTHERMALADMITTANCEUNIT = "THERMALADMITTANCEUNIT";

    public const string eTHERMALCONDUCTANCEUNIT = "THERMALCONDUCTANCEUNIT";

    public const string eTHERMALEXPANSIONCOEFFICIENTUNIT = "THERMALEXPANSIONCOEFFICIENTUNIT";

    public const string eTHERMALRESISTANCEUNIT = "THERMALRESISTANCEUNIT";

    public const string eTHERMALTRANSMITTANCEUNIT = "THERMALTRANSMITTANCEUNIT";

    public const string eTHERMODYNAMICTEMPERATUREUNIT = "THERMODYNAMICTEMPERATUREUNIT";

    public const string eTHERMOMETER = "THERMOMETER";

    public const string eTHERMOSIPHONCOILTYPEHEATEXCHANGERS = "THERMOSIPHONCOILTYPEHEATEXCHANGERS";

    public const string eTHERMOSIPHONSEALEDTUBEHEATEXCHANGERS = "THERMOSIPHONSEALEDTUBEHEATEXCHANGERS";

    public const string eTHERMOSTAT = "THERMOSTAT";

    public const string eTHERMOSTATICACTUATOR = "THERMOSTATICACTUATOR";

    public const string eTHIRDSHIFT = "THIRDSHIFT";

    public const string eTHIRD_ORDER_THEORY = "THIRD_ORDER_THEORY";

    public const string eTHREE_QUARTER_TURN_STAIR = "THREE_QUARTER_TURN_STAIR";

    public const string eTHREE_QUARTER_WINDING_STAIR = "THREE_QUARTER_WINDING_STAIR";

    public const string eTILTANDTURNLEFTHAND = "TILTANDTURNLEFTHAND";

    public const string eTILTANDTURNRIGHTHAND = "TILTANDTURNRIGHTHAND";

    public const string eTIMECLOCK = "TIMECLOCK";

    public const string eTIMEDELAY = "TIMEDELAY";

    public const string eTIMEDTWOPOSITION = "TIMEDTWOPOSITION";

    public const string eTIMEUNIT = "TIMEUNIT";

    public const string eTOGGLESWITCH = "TOGGLESWITCH";

    public const string eTOILETPAN = "TOILETPAN";

    public const string eTOP = "TOP";

    public const string eTOPHUNG = "TOPHUNG";

    public const string eTOROIDAL_SURF = "TOROIDAL_SURF";

    public const string eTORQUEUNIT = "TORQUEUNIT";

    public const string eTRANSITION = "TRANSITION";

    public const string eTRANSPARENCYMAP = "TRANSPARENCYMAP";

    public const string eTRANSPORT = "TRANSPORT";

    /// <summary>
    /// eTRANSPORT, this entry and eTRANSPORTING share one start and are kept as three texts, in the
    /// ordinal order TRANSPORT, TRANSPORTATION, TRANSPORTING, since A sorts before I. A Value of
    /// TRANSPORTING is equal only to eTRANSPORTING, while StartsWith(eTRANSPORT) holds for all
    /// three.
    /// </summary>
    public const string eTRANSPORTATION = "TRANSPORTATION";

    public const string eTRANSPORTING = "TRANSPORTING";

    public const string eTRAPDOOR = "TRAPDOOR";

    public const string eTREATMENT = "TREATMENT";

    public const string eTRENCH = "TRENCH";

    public const string eTRIANGULAR = "TRIANGULAR";

    public const string eTRIGGERCONDITION = "TRIGGERCONDITION";

    public const string eTRIPLE_PANEL_BOTTOM = "TRIPLE_PANEL_BOTTOM";

    public const string eTRIPLE_PANEL_HORIZONTAL = "TRIPLE_PANEL_HORIZONTAL";

    public const string eTRIPLE_PANEL_LEFT = "TRIPLE_PANEL_LEFT";

    public const string eTRIPLE_PANEL_RIGHT = "TRIPLE_PANEL_RIGHT";

    public const string eTRIPLE_PANEL_TOP = "TRIPLE_PANEL_TOP";

    public const string eTRIPLE_PANEL_VERTICAL = "TRIPLE_PANEL_VERTICAL";

    public const string eTRL = "TRL";

    public const string eTROCHOIDAL = "TROCHOIDAL";

    public const string eTRUE_LENGTH = "TRUE_LENGTH";

    public const string eTRUSS = "TRUSS";

    public const string eTTD = "TTD";

    public const string eTUBEAXIAL = "TUBEAXIAL";

    public const string eTUBULARRADIATOR = "TUBULARRADIATOR";

    public const string eTUMBLEDRYER = "TUMBLEDRYER";

    public const string eTUNER = "TUNER";

    public const string eTUNGSTENFILAMENT = "TUNGSTENFILAMENT";

    public const string eTV = "TV";

    public const string eTWD = "TWD";

    public const string eTWINSCREW = "TWINSCREW";

    public const string eTWINTOWERENTHALPYRECOVERYLOOPS = "TWINTOWERENTHALPYRECOVERYLOOPS";

    public const string eTWOPOSITION = "TWOPOSITION";

    public const string eTWO_CURVED_RUN_STAIR = "TWO_CURVED_RUN_STAIR";

    public const string eTWO_QUARTER_TURN_RAMP = "TWO_QUARTER_TURN_RAMP";

    public const string eTWO_QUARTER_TURN_STAIR = "TWO_QUARTER_TURN_STAIR";

    public const string eTWO_QUARTER_WINDING_STAIR = "TWO_QUARTER_WINDING_STAIR";

    public const string eTWO_STRAIGHT_RUN_RAMP = "TWO_STRAIGHT_RUN_RAMP";

    public const string eTWO_STRAIGHT_RUN_STAIR = "TWO_STRAIGHT_RUN_STAIR";

    /// <summary>
    /// TYPE_A, TYPE_B and TYPE_C differ only in their last character. eT_BEAM follows them because
    /// the underscore sorts after Y.
    /// </summary>
    public const string eTYPE_A = "TYPE_A";

    public const string eTYPE_B = "TYPE_B";

    public const string eTYPE_C = "TYPE_C";

    public const string eT_BEAM = "T_BEAM";

    public const string eUNIFORM = "UNIFORM";

    public const string eUNIFORM_KNOTS = "UNIFORM_KNOTS";

    public const string eUNION = "UNION";

    public const string eUNITHEATER = "UNITHEATER";

    public const string eUNPRICEDBILLOFQUANTITIES = "UNPRICEDBILLOFQUANTITIES";

    public const string eUNSPECIFIED = "UNSPECIFIED";

    public const string eUP = "UP";

    public const string eUPS = "UPS";

    public const string eURINAL = "URINAL";

    public const string eUSD = "USD";

    public const string eUSERDEFINED = "USERDEFINED";

    public const string eVACUUM = "VACUUM";

    public const string eVACUUMSTATION = "VACUUMSTATION";

    public const string eVALVECHAMBER = "VALVECHAMBER";

    public const string eVANEAXIAL = "VANEAXIAL";

    public const string eVAPORPERMEABILITYUNIT = "VAPORPERMEABILITYUNIT";

    /// <summary>
    /// This entry and eVARIABLEFLOWPRESSUREINDEPENDANT differ only by the letters IN before
    /// DEPENDANT. A Contains test for DEPENDANT would accept both values, while equality accepts
    /// only one of them.
    /// </summary>
    public const string eVARIABLEFLOWPRESSUREDEPENDANT = "VARIABLEFLOWPRESSUREDEPENDANT";

    public const string eVARIABLEFLOWPRESSUREINDEPENDANT = "VARIABLEFLOWPRESSUREINDEPENDANT";

    public const string eVARIABLE_Q = "VARIABLE_Q";

    public const string eVARISTOR = "VARISTOR";

    public const string eVEB = "VEB";

    public const string eVENDINGMACHINE = "VENDINGMACHINE";

    public const string eVENT = "VENT";

    public const string eVENTILATION = "VENTILATION";

    public const string eVENTILATIONINDOORAIR = "VENTILATIONINDOORAIR";

    public const string eVENTILATIONOUTSIDEAIR = "VENTILATIONOUTSIDEAIR";

    public const string eVERBAL = "VERBAL";

    public const string eVERTICALINLINE = "VERTICALINLINE";

    public const string eVERTICALTURBINE = "VERTICALTURBINE";

    public const string eVESSEL = "VESSEL";

    public const string eVIRTUAL = "VIRTUAL";

    public const string eVND = "VND";

    public const string eVOLT = "VOLT";

    public const string eVOLTAGE = "VOLTAGE";

    public const string eVOLTMETER_PEAK = "VOLTMETER_PEAK";

    public const string eVOLTMETER_RMS = "VOLTMETER_RMS";

    public const string eVOLUMETRICFLOWRATEUNIT = "VOLUMETRICFLOWRATEUNIT";

    public const string eVOLUMEUNIT = "VOLUMEUNIT";

    public const string eWARPINGCONSTANTUNIT = "WARPINGCONSTANTUNIT";

    public const string eWARPINGMOMENTUNIT = "WARPINGMOMENTUNIT";

    public const string eWASHHANDBASIN = "WASHHANDBASIN";

    public const string eWASHINGMACHINE = "WASHINGMACHINE";

    public const string eWASTEDISPOSALUNIT = "WASTEDISPOSALUNIT";

    public const string eWASTETRAP = "WASTETRAP";

    public const string eWASTEWATER = "WASTEWATER";

    public const string eWATER = "WATER";

    public const string eWATERCOOLED = "WATERCOOLED";

    public const string eWATERCOOLEDBRAZEDPLATE = "WATERCOOLEDBRAZEDPLATE";

    public const string eWATERCOOLEDSHELLCOIL = "WATERCOOLEDSHELLCOIL";

    public const string eWATERCOOLEDSHELLTUBE = "WATERCOOLEDSHELLTUBE";

    public const string eWATERCOOLEDTUBEINTUBE = "WATERCOOLEDTUBEINTUBE";

    public const string eWATERCOOLER = "WATERCOOLER";

    public const string eWATERCOOLINGCOIL = "WATERCOOLINGCOIL";

    public const string eWATERFILTER = "WATERFILTER";

    public const string eWATERHEATER = "WATERHEATER";

    public const string eWATERHEATINGCOIL = "WATERHEATINGCOIL";

    public const string eWATERMETER = "WATERMETER";

    public const string eWATERSUPPLY = "WATERSUPPLY";

    public const string eWATT = "WATT";

    public const string eWAVE = "WAVE";

    public const string eWCSEAT = "WCSEAT";

    public const string eWEATHERSTATION = "WEATHERSTATION";

    public const string eWEBER = "WEBER";

    public const string eWEEKLY = "WEEKLY";

    public const string eWELD = "WELD";

    public const string eWELDEDSHELLHERMETIC = "WELDEDSHELLHERMETIC";

    public const string eWHISTLE = "WHISTLE";

    public const string eWINDER = "WINDER";

    public const string eWINDOW = "WINDOW";

    public const string eWINDSENSOR = "WINDSENSOR";

    public const string eWIND_W = "WIND_W";

    public const string eWIRE = "WIRE";

    public const string eWOOD = "WOOD";

    public const string eWORK = "WORK";

    public const string eWORKORDER = "WORKORDER";

    public const string eWORKSURFACE = "WORKSURFACE";

    public const string eWORKTIME = "WORKTIME";

    public const string eWRAPPING = "WRAPPING";

    public const string eXEU = "XEU";

    public const string eYEARLY_BY_DAY_OF_MONTH = "YEARLY_BY_DAY_OF_MONTH";

    public const string eYEARLY_BY_POSITION = "YEARLY_BY_POSITION";

    public const string eZAR = "ZAR";

    /// <summary>
    /// This is the last entry of the table. The methods below never read any of these constants, so
    /// adding, removing or reordering entries changes nothing in how this wrapper behaves. It only
    /// changes what callers can compare with, and removing an entry breaks any caller that names
    /// it.
    /// </summary>
    public const string eZWD = "ZWD";

    /// <summary>
    /// The native text is copied into a new managed string on every read. The result does not
    /// depend on the native buffer after the getter returns.
    /// </summary>
    public string Value
    {
        // Each read makes one native call and allocates a new string, so a caller that tests one
        // value against many entries can do that work once by keeping the result in a local.
        // Because every read returns a new object, two reads are equal under == but are not the
        // same instance. A reference comparison with a constant would fail for a non-empty text
        // even when the characters match.
        get
        {
            // The unsafe block is needed because the native call takes and returns raw pointers.
            // No fixed statement is used, because no managed object's address is taken here.
            unsafe
            {
                // The pointer is declared before the try so it is still in scope after the
                // finally. The compiler accepts the later read because the only way out of the try
                // without an exception is a completed assignment. If GetEnumValue throws, the
                // exception leaves the getter after KeepAlive and the return is never reached.
                sbyte* text;
                // The native call receives a raw pointer, not a reference to this wrapper. Without
                // the KeepAlive, the wrapper could be collected while the call is still running,
                // and its finalizer could free the native object underneath it.
                try
                {
                    // GetImpObj supplies the native object directly. The pointer that comes back
                    // is only read and copied below; this getter frees nothing. The try has no
                    // catch, so any exception from the loader reaches the caller of Value
                    // unchanged.
                    text = IfcApiLoader.GetEnumValue(GetImpObj());
                }
                finally
                {
                    // This runs in finally so the wrapper stays reachable even if the native call
                    // throws.
                    GC.KeepAlive(this);
                }

                // The bytes are read up to the first zero and widened using the system's default
                // ANSI code page. A null pointer yields an empty string rather than an exception.
                return new string(text);
            }
        }
    }

    /// <summary>
    /// Releases the native enumeration value first and then the string holder, if one exists. Both
    /// pointers are checked for null, so an unset part is simply skipped.
    /// </summary>
    protected sealed override unsafe void DeleteUnmanagedObject()
    {
        // The native destructor runs first, then its 8-byte block is freed. These two calls must
        // stay in this order, because the block is gone once it has been freed.
        var impObj = GetImpObj();
        // When the base holds IntPtr.Zero, GetImpObj returns null, and both native calls in this
        // block are skipped. For a wrapper with a zero pointer and no holder, the method then does
        // nothing except the final KeepAlive. With a zero pointer but a holder set, only the
        // holder release below does any work.
        if (impObj != null)
        {
            // DeleteEnumValue receives the same pointer that Value passes to GetEnumValue. Once
            // this call has run, Value must not be read on this wrapper, because it would hand the
            // native side an object that has already been destroyed.
            IfcApiLoader.DeleteEnumValue(impObj);
            // operator_delete takes the block size as its second argument. For a sized delete,
            // that size must equal the size the block was allocated with. Both releases in this
            // method pass 8, here for the native value and below for the holder.
            IfcApiLoader.operator_delete(impObj, 8uL);
        }

        // The field is copied to a local so the release below works on one fixed pointer.
        var holder = m_pData;
        // The constructor sets m_pData to null, so this block does work only for a wrapper whose
        // field was set after construction. The read, the reset and the free below all use this
        // one local holder pointer.
        if (holder != null)
        {
            // The first 8 bytes of the holder are the handle. When they are zero, no string was
            // allocated and only the holder itself is freed.
            var handle = (ulong)*(long*)holder;
            // If the holder's first word reads 0, the release and reset are skipped and only the
            // 8-byte holder is freed. If it holds any other value, that value goes to
            // SysFreeString, the word is set to 0, and the holder is freed after that. The cast to
            // ulong keeps the bit pattern, so a handle with its top bit set still counts as
            // non-zero.
            if (handle != 0L)
            {
                // The handle word is zeroed right after the release, so a later pass over the same
                // holder will not release the string a second time.
                IfcApiLoader.SysFreeString(handle);
                *(long*)holder = 0L;
            }

            // The field is cleared after the holder is freed. A repeated call then finds it null
            // and skips this whole block.
            IfcApiLoader.operator_delete(holder, 8uL);
            // The field is the only place the wrapper keeps the holder's address. After this line
            // the holder can no longer be reached through the object, and the local copy goes out
            // of scope when the method returns.
            m_pData = null;
        }

        // Keeps the wrapper reachable until both native releases have finished.
        GC.KeepAlive(this);
    }

    /// <summary>
    /// Only the factory below and derived code can construct this wrapper. The autoDelete flag is
    /// passed to the base wrapper, which decides whether disposal frees the native object.
    /// </summary>
    private protected unsafe IfcEnumValue(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autoDelete)
        : base(unmanagedPointer, autoDelete)
    {
        // The wrapper starts without a string holder, so disposal skips the string release until
        // one is attached.
        m_pData = null;
    }

    /// <summary>
    /// Returns the raw native pointer with no null check. Callers that use the pointer after this
    /// wrapper could be collected must keep the wrapper alive themselves, as Value does.
    /// </summary>
    internal unsafe EnumValue* GetImpObj()
    {
        // UnmanagedObject is the pointer held by the base wrapper, and ToPointer reinterprets it
        // with no copy and no check. IntPtr.Zero comes back as null, which is the case
        // DeleteUnmanagedObject tests for, and any other value is returned as stored. Each call
        // reads the base property again, so the result reflects whatever the base holds at that
        // moment.
        return (EnumValue*)UnmanagedObject.ToPointer();
    }

    /// <summary>
    /// Factory for code in this assembly that already holds a native enumeration value. The wrapper
    /// does not copy the native object; it takes the pointer as given.
    /// </summary>
    internal static IfcEnumValue CreateIfcEnumValue(IntPtr unmanagedPointer, [MarshalAs(UnmanagedType.U1)] bool autodelete)
    {
        // The flag is passed on unchanged. The factory does nothing more than give code outside
        // this class a way to reach the private protected constructor. Each call creates a
        // separate wrapper object, even for a pointer that already has one.
        return new IfcEnumValue(unmanagedPointer, autodelete);
    }
}
