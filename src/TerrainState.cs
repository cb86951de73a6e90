/*
 * Holds plain data structs. PreviewState gathers in one value what the brush, ramp, rectangle,
 * polygon and stamp previews are drawn from, and UndoCell records one vertex's values from before
 * an edit.
 */
using UnityEngine;

namespace TerrainForge
{
    internal struct PreviewState
    {
        public Vector3 Center;
        public Vector3 PlayerPos;
        public float Radius;
        public float FullRadius;
        public float ReachRadius;
        public float AimReach;
        public TerrainShape Shape;
        public Color Color;
        // Ramp
        public bool IsRamp;
        public bool HasRampA;
        public Vector3 RampA;
        public bool SuppressCircles;
        // Rect
        public bool HasRect;
        public Vector3 RectA;
        public Vector3 RectB;
        /// <summary>
        /// This field is an array reference, so copying a PreviewState shares the same vertex array
        /// rather than duplicating it.
        /// </summary>
        public Vector3[] PolyPreview;
        public float SlopeDeg;
        public bool GuidesOn;
        public float LevelY;
        public bool Blocked;
        public float WaterLevel;
        // Stamp
        public bool ShowStamp;
        /// <summary>
        /// Stamp refers to a type nested in TerrainEngine, so this struct depends on that class.
        /// </summary>
        public TerrainEngine.TerrainStamp Stamp;
        public Vector3 StampTarget;
        public float StampRotation;
        public float StampScale;
        public float CopyHighlightStart;
        public bool ShowSlopeHeatmap;
        public bool ShowHeightHeatmap;
    }

    /// <summary>One vertex's pre-edit state, captured on first touch for the current stroke so the whole stroke can be undone exactly.</summary>
    internal struct UndoCell
    {
        /// <summary>
        /// Index identifies the vertex, and the two Modified flags sit beside the height values and
        /// the paint value they follow.
        /// </summary>
        public int Index;
        public float Level;
        public float Smooth;
        public bool ModifiedHeight;
        public Color Paint;
        public bool ModifiedPaint;
    }

}
