/*
 * Enumerates the colour adjustment kinds an action can take and the available blend modes.
 */
using UnityEngine;

namespace Mivolia.VPaint {
	public enum VPaintActionType {
		HueShift,
		Saturation,
		Brightness,
		OpacityAdjustment,
		Contrast,
		TintColor
	}

	/// <summary>
	/// Blend modes
	/// </summary>
	public enum VPaintBlendMode {
		Opaque,
		Additive,
		Multiply,
		Overlay
	};

}
