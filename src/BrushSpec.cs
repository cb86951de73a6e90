/*
 * Holds every parameter of one brush invocation as public fields with no logic of its own: the
 * operation, shape and paint kind, numeric strengths and limits, falloff and smooth modes, and
 * optional ramp, line, rectangle and polygon geometry, each group introduced by a Has or Use
 * boolean.
 */
using UnityEngine;

namespace TerrainForge
{
    /// <summary>
    /// Pure value object carrying a brush invocation.
    /// </summary>
    public struct BrushSpec
    {
        public TerrainOperation Operation;
        public TerrainShape Shape;
        public TerrainPaint Paint;
        public float Radius;
        public float Softness;
        public float Power;
        public float RaiseDelta;
        public float TargetWorld;
        public float PaintStrength;
        public float MaxUp;
        public float MaxDown;
        public SmoothMode SmoothMode;
        public FalloffMode Falloff;
        public ShoreFalloffMode ShoreFalloff;
        public float ShoreTarget;
        public bool SnowClear;
        public bool HasRampLine;
        public Vector3 RampA;
        public Vector3 RampB;
        /// <summary>When true, ramp uses FixedHA/FixedHB instead of heights sampled at A/B.</summary>
        public bool UseFixedHeights;
        public float FixedHA;
        public float FixedHB;
        public bool HasRampPath;
        /// <summary>
        /// Because this is a struct, copying it duplicates the value fields but RampPath, RampPathH
        /// and PolyPoints still refer to the same arrays, so writing into an element through one
        /// copy is visible through every copy.
        /// </summary>
        public Vector3[] RampPath;
        public float[] RampPathH;

        public bool HasLine;
        public Vector3 LineA;
        public Vector3 LineB;

        public bool HasRect;
        public Vector3 RectA;
        public Vector3 RectB;
        public bool HasPoly;
        public Vector3[] PolyPoints;

        /// <summary>
        /// Read-only alias that returns Paint; it has no storage of its own, so assigning Paint is
        /// the only way to change it.
        /// </summary>
        public TerrainPaint PaintType { get { return Paint; } }
    }
}
