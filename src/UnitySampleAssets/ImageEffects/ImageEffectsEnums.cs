/*
 * Option sets for the image effects: bloom and sun-shaft blend modes, depth-of-field quality, blur
 * and resolution, colour correction, HDR bloom, lens flare style, sun-shaft resolution and tweak
 * mode.
 */
using System;

namespace UnitySampleAssets.ImageEffects
{
	public enum BloomScreenBlendMode
	{
		Screen = 0,
		Add = 1,
	}

	/// <summary>
	/// As flags, BackgroundAndForeground is 3, the bitwise union of Background 1 and Foreground 2.
	/// </summary>
	[Flags]
	public enum BokehDestination
	{
		Background = 1,
		Foreground = 2,
		BackgroundAndForeground = 3,
	}

	public enum ColorCorrectionMode
	{
		Simple = 0,
		Advanced = 1,
	}

	public enum Dof34QualitySetting
	{
		OnlyBackground = 1,
		BackgroundAndForeground = 2,
	}

	public enum DofBlurriness
	{
		Low = 1,
		High = 2,
		VeryHigh = 4,
	}

	public enum DofResolution
	{
		High = 2,
		Medium = 3,
		Low = 4,
	}

	public enum HDRBloomMode
	{
		Auto = 0,
		On = 1,
		Off = 2,
	}

	public enum LensflareStyle34
	{
		Ghosting = 0,
		Anamorphic = 1,
		Combined = 2,
	}

	public enum ShaftsScreenBlendMode
	{
		Screen = 0,
		Add = 1,
	}

	public enum SunShaftsResolution
	{
		Low = 0,
		Normal = 1,
		High = 2,
	}

	public enum TweakMode34
	{
		Basic = 0,
		Complex = 1,
	}
}
