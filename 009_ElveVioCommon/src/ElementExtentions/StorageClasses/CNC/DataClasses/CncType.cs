namespace ElveVio.ElementExtentions.StorageClasses.CNC.DataClasses
{
	// The CNC machine (saw) an export is written for; stored by name in the export configuration.
	public enum CncType
	{
		Hundegger, Hundegger2, HSD, HSK10, SB2, Spida, BtlX, Brep, Homag, Holzma, Brema, Masterwood, Tally, Cam, Timber,
		WeinmannCombimat, WeinmannLK873, MichelE3Centers, MichelG3Centers, MichelX2Centers, MultiCutCNC, NextWoodj55,
		LOSA4CutsEachSide, TobeCS60, UBOT2D, ArdisVarios, ArdisCombiPro, Macss250, TopsOneSix, ZRNPA40Gypsum,
		PanelCNC, Log, WallFrameCNC, FloorFrameCNC, TrussCNC, NC, Dovetail, JoineryCNC, BeamCNC,
		DProfiF, XdProfiF, Invention, HsbCode, AHPaSh, JorgeLD, LOS, WHAS, XBComponent, XyZ
	}
}
