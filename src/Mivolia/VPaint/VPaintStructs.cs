/*
 * Value types pairing a progress amount with a status message, one also carrying a resulting
 * layer.
 */
using UnityEngine;

namespace Mivolia.VPaint {
	public struct VPaintProgress {
		public float progress;
		public string message;
	}

	public struct VPaintLayerProgress {
		public float progress;
		public string message;
		public VPaintLayer result;
	}


}
