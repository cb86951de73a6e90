/*
 * Draws an on-ground preview of a terrain edit in Unity. It shows outline rings for the work area,
 * a ramp corridor, a region rectangle, a polygon selection, a flat level target, slope and height
 * heatmaps, a filled hover patch and a copy/paste footprint mesh. Ensure builds all objects once
 * under a hidden root, or sets a disabled flag if no shader is found. Update runs each frame with
 * a PreviewState: it moves the root first, lays out every layer and only then activates the root.
 * Hide only deactivates objects for reuse, while Destroy releases materials, meshes and objects so
 * a later Ensure builds them afresh.
 */
using UnityEngine;

namespace TerrainForge
{
    /// <summary>
    /// Owns every GameObject, Material and Mesh it creates; they carry HideAndDontSave, so they are
    /// not saved with or destroyed by scene loads and live until Destroy is called.
    /// </summary>
    internal sealed class TerrainPreview
    {
        /// <summary>
        /// Points per circle outline; each closed circle uses Segments + 1 positions, with the last
        /// repeating the first.
        /// </summary>
        private const int Segments = 64;

        private GameObject _root;
        private Material _lineMat;

        // Ring layers drawn around the area centre.
        private LineRenderer _edge;      // influence edge (work + falloff)
        private LineRenderer _full;      // inner full-strength ring (skipped at radius 0)
        private LineRenderer _reach;     // reach outline (shown only while it differs)
        private LineRenderer _aim;       // ring around the player at the aim reach

        private LineRenderer _rampLine;  // ramp A -> area centre
        private LineRenderer _rampL;     // side rail of the ramp
        private LineRenderer _rampR;     // side rail of the ramp
        private LineRenderer _rampFill;  // quad between rails (ramp-only)
        private LineRenderer _rampMarkA; // A height ring (small circle)
        private LineRenderer _rampMarkB; // B height ring (small circle)

        private LineRenderer _rect;      // region rectangle R1-R2
        private LineRenderer _poly;      // in-progress polygon selection

        private LineRenderer _edgeShadow;
        private LineRenderer _rectShadow;
        private LineRenderer _polyShadow;

        private LineRenderer _level;        // flat Level target outline
        private LineRenderer _slopeHeatmap;  // slope heatmap overlay
        private LineRenderer _heightHeatmap; // height heatmap overlay
        private LineRenderer[] _slopeCells;  // one ring per slope heatmap cell, under _slopeHeatmap
        private LineRenderer[] _heightCells; // one ring per height heatmap cell, under _heightHeatmap

        // Filled hover patch for Circle and Square shapes.
        private GameObject _patchGo;
        private MeshFilter _patchMf;
        private MeshRenderer _patchMr;
        private Mesh _patchMesh;    // refilled by RebuildPatch
        private Material _patchMat;
        /// <summary>
        /// Out-of-range enum value acts as a "nothing built yet" marker, so the first UpdatePatch
        /// always rebuilds.
        /// </summary>
        private TerrainShape _patchShape = (TerrainShape)(-1);
        /// <summary>
        /// Negative radius never matches a real radius, which also forces the first rebuild.
        /// </summary>
        private float _patchRadius = -1f;
        /// <summary>
        /// Time.time before which the patch mesh is not rebuilt unless shape or radius changed.
        /// </summary>
        private float _patchNext;

        // Copy/paste target footprint mesh.
        private GameObject _stampGo;
        private MeshFilter _stampMf;
        private MeshRenderer _stampMr;
        private Mesh _stampMesh;
        private Material _stampMat;
        /// <summary>
        /// Time.time before which the stamp footprint mesh is reused instead of rebuilt.
        /// </summary>
        private float _stampNext;

        /// <summary>
        /// Shape and radii currently baked into _edge, _full and _reach; -1 forces SetRing on the
        /// next Update.
        /// </summary>
        private TerrainShape _builtShape = (TerrainShape)(-1);
        private float _builtEdge = -1f;
        private float _builtFull = -1f;
        private float _builtReach = -1f;

        /// <summary>
        /// Unit circle in the XZ plane, filled by BuildRing and scaled by SetRing.
        /// </summary>
        private Vector3[] _unitRing;
        /// <summary>
        /// Set once when no shader is found; Ensure then never retries.
        /// </summary>
        private bool _disabled;
        /// <summary>
        /// How long after a copy the footprint is shown on its own, without ShowStamp.
        /// </summary>
        private const float StampHighlightSeconds = 4f;
        /// <summary>
        /// At most this many stamp tiles are measured or meshed per rebuild.
        /// </summary>
        private const int StampTileLimit = 32;

        // --- Lifecycle --------------------------------------------------------

        public void Ensure()
        {
            // Returns at once after the first successful call, so Update can call Ensure every
            // frame.
            if (_disabled || _root != null) return;

            // Names are tried in order and the first shader found wins.
            Shader shader = FindShader("Sprites/Default", "Unlit/Color", "Hidden/Internal-Colored");
            if (shader == null)
            {
                _disabled = true;
                TerrainForgePlugin.Log?.LogWarning("TerrainPreview: no usable shader found, preview disabled.");
                return;
            }

            // Every line is parented here, so toggling the root shows or hides them all at once.
            _root = new GameObject("TerrainForgePreview");
            _root.hideFlags = HideFlags.HideAndDontSave;

            // One material is shared by all lines; changing its colour would tint every layer.
            _lineMat = new Material(shader);
            _lineMat.hideFlags = HideFlags.HideAndDontSave;
            _lineMat.color = Color.white; // per-layer colour lives on LineRenderer.startColor/endColor
            TerrainForgePlugin.Log?.LogInfo("TerrainPreview: initialised with shader '" + shader.name + "'.");

            // The four rings and the edge shadow are local-space (worldSpace false), so their
            // points are offsets from the root, which Update moves to the area centre.
            _edge = MakeLine("edge", 2, false);
            _full = MakeLine("full", 2, false);
            _reach = MakeLine("reach", 2, false);
            _aim = MakeLine("aim", 2, true);
            // Straight segments need no corner vertices; these lines are world-space and take
            // positions from terrain samples.
            _rampLine = MakeLine("ramp", 0, true);
            _rampL = MakeLine("rampL", 0, true);
            _rampR = MakeLine("rampR", 0, true);
            _rampFill = MakeLine("rampFill", 0, true);
            _rampFill.loop = true;
            _rampFill.numCornerVertices = 2;
            _rampMarkA = MakeLine("rampMarkA", 0, true);
            _rampMarkA.loop = true;
            _rampMarkB = MakeLine("rampMarkB", 0, true);
            _rampMarkB.loop = true;
            _rect = MakeLine("rect", 0, true);
            _poly = MakeLine("poly", 0, true);

            // Black under-strokes drawn one sort-order behind each player-facing line.
            _edgeShadow = MakeLine("edgeShadow", 2, false);
            _edgeShadow.sortingOrder = -1;
            _rectShadow = MakeLine("rectShadow", 0, true);
            _rectShadow.sortingOrder = -1;
            _polyShadow = MakeLine("polyShadow", 0, true);
            _polyShadow.sortingOrder = -1;

            // The patch and stamp objects are not parented to _root, so Hide and Destroy must
            // handle them separately and root activation does not affect them.
            _patchMat = new Material(shader);
            _patchMat.hideFlags = HideFlags.HideAndDontSave;
            _patchMat.color = new Color(1f, 1f, 1f, 0.22f);
            _patchGo = new GameObject("patch");
            _patchGo.hideFlags = HideFlags.HideAndDontSave;
            _patchMf = _patchGo.AddComponent<MeshFilter>();
            _patchMr = _patchGo.AddComponent<MeshRenderer>();
            _patchMr.sharedMaterial = _patchMat;
            _patchMr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            _patchMr.receiveShadows = false;
            _patchMesh = new Mesh();
            _patchMesh.hideFlags = HideFlags.HideAndDontSave;
            _patchMf.sharedMesh = _patchMesh;
            _patchGo.SetActive(false);

            _level = MakeLine("level", 2, true);

            _slopeHeatmap = MakeLine("slopeHeatmap", 0, true);
            _slopeHeatmap.loop = true;
            _slopeHeatmap.numCornerVertices = 2;
            _slopeCells = MakeCells(_slopeHeatmap);

            _heightHeatmap = MakeLine("heightHeatmap", 0, true);
            _heightHeatmap.loop = true;
            _heightHeatmap.numCornerVertices = 2;
            _heightCells = MakeCells(_heightHeatmap);

            _stampMat = new Material(shader);
            _stampMat.hideFlags = HideFlags.HideAndDontSave;
            _stampMat.color = new Color(1f, 1f, 1f, 0.30f);
            _stampGo = new GameObject("stampFoot");
            _stampGo.hideFlags = HideFlags.HideAndDontSave;
            _stampMf = _stampGo.AddComponent<MeshFilter>();
            _stampMr = _stampGo.AddComponent<MeshRenderer>();
            _stampMr.sharedMaterial = _stampMat;
            _stampMr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            _stampMr.receiveShadows = false;
            _stampMesh = new Mesh();
            _stampMesh.hideFlags = HideFlags.HideAndDontSave;
            _stampMf.sharedMesh = _stampMesh;
            _stampGo.SetActive(false);

            // Must run before any SetRing call reads _unitRing.
            BuildRing();
            // The root stays hidden until the first Update has laid every layer out.
            _root.SetActive(false);
        }

        /// <summary>
        /// Needs _root and _lineMat to exist already; parenting with worldPositionStays false keeps
        /// a zero local offset under the root.
        /// </summary>
        private LineRenderer MakeLine(string name, int cornerVertices, bool worldSpace)
        {
            GameObject go = new GameObject(name);
            go.hideFlags = HideFlags.HideAndDontSave;
            go.transform.SetParent(_root.transform, false);
            LineRenderer lr = go.AddComponent<LineRenderer>();
            lr.useWorldSpace = worldSpace;
            lr.loop = false;
            lr.numCornerVertices = cornerVertices;
            lr.textureMode = LineTextureMode.Stretch;
            lr.shadowCastingMode = UnityEngine.Rendering.ShadowCastingMode.Off;
            lr.receiveShadows = false;
            // View alignment turns the line's flat ribbon toward the camera.
            lr.alignment = LineAlignment.View;
            lr.material = _lineMat;
            return lr;
        }

        // A line takes one colour, so each of the 16 x 16 heatmap cells gets a ring of its own; the
        // rings sit under the layer, so showing or hiding the layer shows or hides them all.
        private LineRenderer[] MakeCells(LineRenderer layer)
        {
            // 256 rings of 9 points each (8 segments plus the closing point).
            LineRenderer[] cells = new LineRenderer[16 * 16];
            for (int i = 0; i < cells.Length; i++)
            {
                cells[i] = MakeLine(layer.gameObject.name + "Cell", 2, true);
                cells[i].transform.SetParent(layer.transform, false);
                cells[i].positionCount = 9;
            }
            return cells;
        }

        /// <summary>
        /// Example: with 64 segments, i = 16 gives a = π/2, so the point is (0, 0, 1).
        /// </summary>
        private void BuildRing()
        {
            _unitRing = new Vector3[Segments];
            for (int i = 0; i < Segments; i++)
            {
                float a = i / (float)Segments * Mathf.PI * 2f;
                _unitRing[i] = new Vector3(Mathf.Cos(a), 0f, Mathf.Sin(a));
            }
        }

        // --- Visibility & per-frame entry point -------------------------------

        public void Hide()
        {
            // Objects are only deactivated and stay in place for the next Update; activeSelf
            // checks skip redundant SetActive calls.
            if (_root != null && _root.activeSelf) _root.SetActive(false);
            if (_patchGo != null && _patchGo.activeSelf) _patchGo.SetActive(false);
            if (_stampGo != null && _stampGo.activeSelf) _stampGo.SetActive(false);
        }

        public void Update(PreviewState s)
        {
            // Ensure leaves _root null when no shader was found, and then nothing is drawn.
            Ensure();
            if (_root == null) return;

            // The local-space rings sit at the area centre, lifted above water when there is any.
            float waterTop = s.WaterLevel > 0f ? s.WaterLevel + 0.1f : s.Center.y;
            float baseY = Mathf.Max(s.Center.y, waterTop);
            _root.transform.position = new Vector3(s.Center.x, baseY + 0.05f, s.Center.z);
            // Identity rotation and unit scale keep the local ring offsets in plain metres along
            // world X and Z.
            _root.transform.rotation = Quaternion.identity;
            _root.transform.localScale = Vector3.one;

            // Rings only rebuild when the shape or its size actually changes.
            if (_builtShape != s.Shape) { _builtShape = s.Shape; _builtEdge = -1f; _builtFull = -1f; _builtReach = -1f; }
            if (!Mathf.Approximately(_builtEdge, s.Radius)) { _builtEdge = s.Radius; SetRing(_edge, s.Radius, s.Shape); }
            float fullDraw = Mathf.Min(s.FullRadius, s.Radius);
            if (fullDraw > 0.05f && !Mathf.Approximately(_builtFull, fullDraw)) { _builtFull = fullDraw; SetRing(_full, fullDraw, s.Shape); }
            if (s.ReachRadius > 0.05f && !Mathf.Approximately(_builtReach, s.ReachRadius)) { _builtReach = s.ReachRadius; SetRing(_reach, s.ReachRadius, s.Shape); }

            // Width scales with the area so it stays readable at 1 m and 200 m.
            float w = Mathf.Clamp(s.Radius * 0.035f, 0.08f, 0.7f);
            SetWidth(_edge, w);
            SetWidth(_full, w * 0.45f);
            SetWidth(_reach, w * 0.35f);
            SetWidth(_aim, w * 0.3f);
            SetWidth(_rampLine, w * 0.5f);
            SetWidth(_rampL, w * 0.42f);
            SetWidth(_rampR, w * 0.42f);

            // Blocked edits turn grey but keep the caller's alpha.
            Color c = s.Blocked ? new Color(0.45f, 0.45f, 0.48f, s.Color.a) : s.Color;
            Color edgeColor = c;
            // The edge shifts toward red from 15° of slope. SlopeDeg 30 gives slopeT 0.5, halfway
            // between; 45° or more gives the full tint.
            if (s.GuidesOn && s.SlopeDeg > 15f)
            {
                Color slopeTint = new Color(1f, 0.3f, 0.25f, c.a);
                float slopeT = Mathf.Clamp01((s.SlopeDeg - 15f) / 30f);
                edgeColor = Color.Lerp(c, slopeTint, slopeT);
            }
            SetColor(_edge, edgeColor);
            SetColor(_full, Col(c, 0.55f));
            SetColor(_reach, Col(c, 0.35f));
            SetColor(_aim, Col(c, 0.28f));

            // Suppression hides the rings, aim marker, level target and hover patch, and applies
            // whenever a ramp already has its A point.
            bool suppress = s.SuppressCircles || (s.IsRamp && s.HasRampA);
            SetActive(_edge, !suppress);
            // Runs after the edge's visibility is set so the shadow mirrors this frame's state.
            SyncShadow(_edge, _edgeShadow, w * 2.2f, 0.55f);
            // The inner ring shows only when it is visibly smaller than the edge.
            SetActive(_full, !suppress && s.FullRadius < s.Radius - 0.05f && fullDraw > 0.05f);
            // The reach ring shows only when reach extends beyond the edge.
            SetActive(_reach, !suppress && s.ReachRadius > s.Radius + 0.05f);

            // Aim marker: a ring of the aim reach around the player, following the ground.
            if (!suppress && s.AimReach > 0.5f && s.PlayerPos.sqrMagnitude > 0.01f)
            {
                _aim.positionCount = Segments + 1;
                for (int i = 0; i < Segments; i++)
                {
                    float a = i / (float)Segments * Mathf.PI * 2f;
                    float x = s.PlayerPos.x + Mathf.Cos(a) * s.AimReach;
                    float z = s.PlayerPos.z + Mathf.Sin(a) * s.AimReach;
                    // Each point is sampled from the ground or water separately, so the ring
                    // drapes over the terrain.
                    _aim.SetPosition(i, new Vector3(x, DrawHeight(x, z, s) + 0.25f, z));
                }
                _aim.SetPosition(Segments, _aim.GetPosition(0));
                SetActive(_aim, true);
            }
            else SetActive(_aim, false);

            // Ramp vector. World-space lines must be set AFTER `_root` is positioned this
            // frame, or they lag the transform by one frame and ride along displaced.
            Color rampTint = new Color(c.r, c.g, c.b, c.a * 0.7f);
            if (s.HasRampA)
            {
                Vector3 a = s.RampA;
                Vector3 bPos = s.Center; // B is the area centre
                // The direction is flattened to XZ, so a height difference between A and B does
                // not tilt the rails.
                Vector3 ab = new Vector3(bPos.x - a.x, 0f, bPos.z - a.z);
                // When A and the centre share XZ the direction cannot be normalised, so every ramp
                // part is hidden instead.
                if (ab.sqrMagnitude > 0.0001f)
                {
                    // Cross(direction, up) gives the horizontal perpendicular, scaled to Radius.
                    // Example: A (0,0,0), centre (10,0,0), Radius 3 gives a tangent of (0,0,3), so
                    // the rails run 3 m to each side.
                    Vector3 tangent = Vector3.Cross(ab.normalized, Vector3.up) * s.Radius;
                    float ay = DrawHeight(a.x, a.z, s) + 0.15f;
                    float by = DrawHeight(bPos.x, bPos.z, s) + 0.15f;
                    Vector3 pa = new Vector3(a.x, ay, a.z);
                    Vector3 pb = new Vector3(bPos.x, by, bPos.z);
                    _rampLine.positionCount = 2;
                    _rampLine.SetPosition(0, pa);
                    _rampLine.SetPosition(1, pb);
                    _rampL.positionCount = 2;
                    _rampL.SetPosition(0, pa + tangent);
                    _rampL.SetPosition(1, pb + tangent);
                    _rampR.positionCount = 2;
                    _rampR.SetPosition(0, pa - tangent);
                    _rampR.SetPosition(1, pb - tangent);
                    SetColor(_rampLine, c);
                    SetColor(_rampL, rampTint);
                    SetColor(_rampR, rampTint);
                    SetActive(_rampLine, true);
                    SetActive(_rampL, true);
                    SetActive(_rampR, true);

                    // Quad fill between rails — ramp preview only.
                    _rampFill.positionCount = 4;
                    _rampFill.SetPosition(0, pa + tangent);
                    _rampFill.SetPosition(1, pb + tangent);
                    _rampFill.SetPosition(2, pb - tangent);
                    _rampFill.SetPosition(3, pa - tangent);
                    Color fillCol = new Color(c.r, c.g, c.b, c.a * 0.18f);
                    SetColor(_rampFill, fillCol);
                    SetWidth(_rampFill, w * 0.6f);
                    SetActive(_rampFill, true);

                    // Height markers at A and B — small indicator circles around each point.
                    UpdateHeightMarker(_rampMarkA, pa, c);
                    UpdateHeightMarker(_rampMarkB, pb, c);
                    SetActive(_rampMarkA, true);
                    SetActive(_rampMarkB, true);
                }
                else { SetActive(_rampLine, false); SetActive(_rampL, false); SetActive(_rampR, false); SetActive(_rampFill, false); SetActive(_rampMarkA, false); SetActive(_rampMarkB, false); }
            }
            else { SetActive(_rampLine, false); SetActive(_rampL, false); SetActive(_rampR, false); SetActive(_rampFill, false); SetActive(_rampMarkA, false); SetActive(_rampMarkB, false); }

            // Region rectangle outline.
            if (s.HasRect)
            {
                // Min/max make the outline independent of which corner was picked first.
                float x0 = Mathf.Min(s.RectA.x, s.RectB.x), x1 = Mathf.Max(s.RectA.x, s.RectB.x);
                float z0 = Mathf.Min(s.RectA.z, s.RectB.z), z1 = Mathf.Max(s.RectA.z, s.RectB.z);
                // Five points, with the fifth repeating the first to close the box.
                _rect.positionCount = 5;
                _rect.SetPosition(0, new Vector3(x0, DrawHeight(x0, z0, s) + 0.15f, z0));
                _rect.SetPosition(1, new Vector3(x0, DrawHeight(x0, z1, s) + 0.15f, z1));
                _rect.SetPosition(2, new Vector3(x1, DrawHeight(x1, z1, s) + 0.15f, z1));
                _rect.SetPosition(3, new Vector3(x1, DrawHeight(x1, z0, s) + 0.15f, z0));
                _rect.SetPosition(4, new Vector3(x0, DrawHeight(x0, z0, s) + 0.15f, z0));
                SetWidth(_rect, w * 0.6f);
                SetColor(_rect, c);
                SetActive(_rect, true);
            }
            else SetActive(_rect, false);
            // Synced in both branches so the shadow also hides when the rectangle is hidden.
            SyncShadow(_rect, _rectShadow, w * 1.5f, 0.55f);

            // Two points are the minimum that draw; n points plus a closing copy of the first.
            if (s.PolyPreview != null && s.PolyPreview.Length >= 2)
            {
                int n = s.PolyPreview.Length;
                _poly.positionCount = n + 1;
                for (int i = 0; i < n; i++)
                {
                    Vector3 p = s.PolyPreview[i];
                    _poly.SetPosition(i, new Vector3(p.x, DrawHeight(p.x, p.z, s) + 0.15f, p.z));
                }
                _poly.SetPosition(n, _poly.GetPosition(0));
                SetWidth(_poly, w * 0.6f);
                SetColor(_poly, c);
                SetActive(_poly, true);
            }
            else SetActive(_poly, false);
            SyncShadow(_poly, _polyShadow, w * 1.5f, 0.55f);

            // Level target: a flat outline at the level height, a box for Square and a circle otherwise.
            if (!suppress && !float.IsNaN(s.LevelY))
            {
                // Unlike the other world-space layers, this outline is flat at the target height
                // and does not follow the ground.
                float y = s.LevelY + 0.05f;
                if (s.Shape == TerrainShape.Square)
                {
                    float r = s.Radius;
                    _level.positionCount = 5;
                    _level.SetPosition(0, new Vector3(s.Center.x - r, y, s.Center.z - r));
                    _level.SetPosition(1, new Vector3(s.Center.x - r, y, s.Center.z + r));
                    _level.SetPosition(2, new Vector3(s.Center.x + r, y, s.Center.z + r));
                    _level.SetPosition(3, new Vector3(s.Center.x + r, y, s.Center.z - r));
                    _level.SetPosition(4, new Vector3(s.Center.x - r, y, s.Center.z - r));
                }
                else
                {
                    _level.positionCount = Segments + 1;
                    for (int i = 0; i < Segments; i++)
                    {
                        float a = i / (float)Segments * Mathf.PI * 2f;
                        _level.SetPosition(i, new Vector3(s.Center.x + Mathf.Cos(a) * s.Radius, y, s.Center.z + Mathf.Sin(a) * s.Radius));
                    }
                    _level.SetPosition(Segments, _level.GetPosition(0));
                }
                SetWidth(_level, w * 0.45f);
                SetColor(_level, Col(c, 0.65f));
                SetActive(_level, true);
            }
            else SetActive(_level, false);

            // These layers are world-space and use the root's position set earlier this frame.
            DrawStampFootprint(s);
            DrawSlopeHeatmap(s);
            DrawHeightHeatmap(s);

            // Hover patch: a filled mesh hugging the terrain for Circle and Square shapes.
            UpdatePatch(s, c, suppress);

            // Show the root once every layer has been laid out for this frame.
            if (!_root.activeSelf) _root.SetActive(true);
        }

        private void DrawSlopeHeatmap(PreviewState s)
        {
            // The cells are children of the layer, so hiding the layer hides all 256 at once.
            if (!s.ShowSlopeHeatmap)
            {
                SetActive(_slopeHeatmap, false);
                return;
            }

            Color c = s.Blocked ? new Color(0.45f, 0.45f, 0.48f, s.Color.a) : s.Color;

            int gridResolution = 16;
            // Cells tile the 2R square around the centre. Example: Radius 8 gives 1 m spacing, and
            // the first cell centre sits at Center.x − 7.5.
            float gridSpacing = s.Radius * 2f / gridResolution;
            float startX = s.Center.x - s.Radius;
            float startZ = s.Center.z - s.Radius;

            // Each of the 16 x 16 cells writes 9 points to its own ring, so 2304 positions are set
            // every call while the heatmap is shown.
            for (int gx = 0; gx < gridResolution; gx++)
            {
                for (int gz = 0; gz < gridResolution; gz++)
                {
                    float x = startX + gx * gridSpacing + gridSpacing * 0.5f;
                    float z = startZ + gz * gridSpacing + gridSpacing * 0.5f;

                    // The slope is sampled at the cell centre with y 0; only the colour depends on
                    // it.
                    float slopeDeg = TerrainBrush.SlopeDeg(new Vector3(x, 0f, z));
                    Color slopeColor = GetSlopeColor(slopeDeg, c.a);
                    // Cells are stored column-major by gx, so (gx 2, gz 3) is index 35.
                    LineRenderer cell = _slopeCells[gx * gridResolution + gz];

                    for (int i = 0; i <= 8; i++)
                    {
                        float angle = (float)i / 8 * Mathf.PI * 2f;
                        // The small circle's radius is 0.2 of the cell spacing, e.g. 0.2 m when
                        // Radius is 8.
                        float px = x + Mathf.Cos(angle) * (s.Radius / gridResolution * 0.4f);
                        float pz = z + Mathf.Sin(angle) * (s.Radius / gridResolution * 0.4f);
                        float y = DrawHeight(px, pz, s) + 0.1f;
                        cell.SetPosition(i, new Vector3(px, y, pz));
                    }
                    // The ninth point repeats the first so each small circle closes.
                    cell.SetPosition(8, cell.GetPosition(0));
                    SetWidth(cell, 0.02f);
                    SetColor(cell, slopeColor);
                }
            }

            SetActive(_slopeHeatmap, true);
        }

        /// <summary>
        /// Bands are under 15° green, under 30° yellow, under 45° orange, and red otherwise; a
        /// boundary value such as exactly 30° falls into the higher band.
        /// </summary>
        private Color GetSlopeColor(float slopeDeg, float alpha)
        {
            if (slopeDeg < 15f)
                return new Color(0.2f, 0.8f, 0.2f, alpha);
            if (slopeDeg < 30f)
                return new Color(1f, 0.9f, 0.1f, alpha);
            if (slopeDeg < 45f)
                return new Color(1f, 0.5f, 0.1f, alpha);
            return new Color(1f, 0.2f, 0.1f, alpha);
        }

        private void DrawHeightHeatmap(PreviewState s)
        {
            // Hiding the parent layer hides every height cell with it.
            if (!s.ShowHeightHeatmap)
            {
                SetActive(_heightHeatmap, false);
                return;
            }

            Color c = s.Blocked ? new Color(0.45f, 0.45f, 0.48f, s.Color.a) : s.Color;

            int gridResolution = 16;
            float gridSpacing = s.Radius * 2f / gridResolution;

            // Each of the 16 x 16 cells writes 9 points to its own ring, so 2304 positions are set
            // every call.
            // Min and max start at the opposite extremes so the first sample sets both; with 256
            // samples they are always replaced.
            float minHeight = float.MaxValue;
            float maxHeight = float.MinValue;
            float[,] heights = new float[gridResolution, gridResolution];

            for (int gx = 0; gx < gridResolution; gx++)
            {
                for (int gz = 0; gz < gridResolution; gz++)
                {
                    float x = s.Center.x - s.Radius + gx * gridSpacing + gridSpacing * 0.5f;
                    float z = s.Center.z - s.Radius + gz * gridSpacing + gridSpacing * 0.5f;
                    float h = GroundHeight(x, z);
                    heights[gx, gz] = h;
                    minHeight = Mathf.Min(minHeight, h);
                    maxHeight = Mathf.Max(maxHeight, h);
                }
            }

            for (int gx = 0; gx < gridResolution; gx++)
            {
                for (int gz = 0; gz < gridResolution; gz++)
                {
                    float x = s.Center.x - s.Radius + gx * gridSpacing + gridSpacing * 0.5f;
                    float z = s.Center.z - s.Radius + gz * gridSpacing + gridSpacing * 0.5f;
                    // Colour comes from bare ground height, while the circle points below use
                    // DrawHeight and so can sit on water.
                    float y = GroundHeight(x, z);
                    // Heights are normalised to the sampled range; a flat area gives 0.5 (green).
                    // Example: min 10, max 20 and y 17.5 give 0.75, which is yellow.
                    float normalizedHeight = (maxHeight > minHeight) ? Mathf.InverseLerp(minHeight, maxHeight, y) : 0.5f;
                    Color heightColor = GetHeightColor(normalizedHeight, c.a);
                    LineRenderer cell = _heightCells[gx * gridResolution + gz];

                    for (int i = 0; i <= 8; i++)
                    {
                        float angle = (float)i / 8 * Mathf.PI * 2f;
                        float px = x + Mathf.Cos(angle) * (s.Radius / gridResolution * 0.4f);
                        float pz = z + Mathf.Sin(angle) * (s.Radius / gridResolution * 0.4f);
                        float py = DrawHeight(px, pz, s) + 0.1f;
                        cell.SetPosition(i, new Vector3(px, py, pz));
                    }
                    // The ninth point repeats the first so each small circle closes.
                    cell.SetPosition(8, cell.GetPosition(0));
                    SetWidth(cell, 0.02f);
                    SetColor(cell, heightColor);
                }
            }

            SetActive(_heightHeatmap, true);
        }

        /// <summary>
        /// Bands are under 0.25 deep blue, under 0.5 light blue, under 0.75 green, under 0.9
        /// yellow, and red from 0.9 up.
        /// </summary>
        private Color GetHeightColor(float t, float alpha)
        {
            if (t < 0.25f)
                return new Color(0.1f, 0.3f, 1f, alpha);
            if (t < 0.5f)
                return new Color(0.1f, 0.7f, 1f, alpha);
            if (t < 0.75f)
                return new Color(0.2f, 0.9f, 0.2f, alpha);
            if (t < 0.9f)
                return new Color(1f, 0.9f, 0.1f, alpha);
            return new Color(1f, 0.2f, 0.1f, alpha);
        }

        private void DrawStampFootprint(PreviewState s)
        {
            TerrainEngine.TerrainStamp stamp = s.Stamp;
            // A manual preview needs ShowStamp and at least one tile.
            bool manualShow = s.ShowStamp && stamp != null && stamp.Tiles != null && stamp.Tiles.Count > 0;
            // The highlight appears only when no manual preview is shown, a copy time is set
            // (above 0) and less than 4 s have passed since it.
            bool highlightShow =
                !manualShow &&
                stamp != null &&
                stamp.Tiles != null &&
                stamp.Tiles.Count > 0 &&
                s.CopyHighlightStart > 0f &&
                Time.time - s.CopyHighlightStart < StampHighlightSeconds;
            if (!manualShow && !highlightShow)
            {
                SetActive(_stampGo, false);
                return;
            }
            // Between rebuilds the previous mesh stays visible, so a moving target is drawn up to
            // 0.1 s late.
            if (Time.time < _stampNext)
            {
                SetActive(_stampGo, true);
                return;
            }
            _stampNext = Time.time + 0.10f;

            // The highlight sits where the stamp was copied from, unrotated and at scale 1; a
            // manual preview uses the caller's target, rotation and scale.
            Vector3 target = manualShow ? s.StampTarget : stamp.Center;
            float rotation = manualShow ? s.StampRotation : 0f;
            float stampScale = manualShow ? s.StampScale : 1f;
            Vector3 center = stamp.Center;
            float cos = Mathf.Cos(rotation * Mathf.Deg2Rad);
            float sin = Mathf.Sin(rotation * Mathf.Deg2Rad);
            bool blockedFootprint = manualShow && s.Blocked;

            int tileCount = Mathf.Min(stamp.Tiles.Count, StampTileLimit);
            // Starting at 0.5 keeps small lifts from reaching full colour: if every lift is within
            // ±0.2, signed peaks at 0.4.
            float maxAbsHeight = 0.5f;
            for (int i = 0; i < tileCount; i++)
            {
                float[] local = stamp.Tiles[i].Level;
                if (local == null) continue;
                for (int li = 0; li < local.Length; li++)
                {
                    float absHeight = Mathf.Abs(local[li]);
                    if (absHeight > maxAbsHeight) maxAbsHeight = absHeight;
                }
            }

            var vertices = new System.Collections.Generic.List<Vector3>();
            var colors = new System.Collections.Generic.List<Color>();
            var tris = new System.Collections.Generic.List<int>();

            // A blocked manual preview uses the grey for raise and lower alike, so height
            // colouring disappears.
            Color tileNeutral = blockedFootprint ? new Color(0.45f, 0.45f, 0.48f) : new Color(0.62f, 0.62f, 0.66f);
            Color raiseTint = blockedFootprint ? tileNeutral : new Color(1f, 0.55f, 0.25f);
            Color lowerTint = blockedFootprint ? tileNeutral : new Color(0.35f, 0.65f, 1f);
            Color borderColor = highlightShow ? new Color(1f, 0.85f, 0.25f) : new Color(s.Color.r, s.Color.g, s.Color.b);
            float borderAlpha = 0.95f;

            for (int t = 0; t < tileCount; t++)
            {
                TerrainEngine.StampTile tile = stamp.Tiles[t];
                // Tiles without level data or with a non-positive width are skipped, as are those
                // holding fewer than (n+1)² heights.
                if (tile.Level == null || tile.Width <= 0) continue;
                int n = tile.Width;
                int stride = n + 1;
                if (tile.Level.Length < stride * stride) continue;

                // A size of 0.5 or less falls back to 64 m per tile.
                float localSize = tile.Size > 0.5f ? tile.Size : 64f;
                float cell = localSize / n;
                float half = n * 0.5f;
                // The tile offset from the stamp centre is scaled, then rotated about the target.
                // Example: offset (10, 0), scale 1 and rotation 90° (cos 0, sin 1) put the tile
                // centre at target + (0, 10).
                Vector3 offset = tile.TilePos - center;
                float offX = offset.x * stampScale;
                float offZ = offset.z * stampScale;
                float tileCenterX = target.x + offX * cos - offZ * sin;
                float tileCenterZ = target.z + offX * sin + offZ * cos;
                // All tiles share one mesh, so this tile's triangle indices start after the
                // vertices of earlier tiles.
                int vOff = vertices.Count;

                for (int vz = 0; vz <= n; vz++)
                {
                    for (int vx = 0; vx <= n; vx++)
                    {
                        // Grid points are scaled and rotated like the tile centre.
                        float lx = (vx - half) * cell * stampScale, lz = (vz - half) * cell * stampScale;
                        float wx = tileCenterX + lx * cos - lz * sin;
                        float wz = tileCenterZ + lx * sin + lz * cos;
                        // Level is row-major with stride n + 1, so vertex (vx, vz) reads index
                        // vz·(n+1) + vx.
                        float lift = tile.Level[vz * stride + vx];
                        // The lift is added to the current ground under the rotated point, not to
                        // the height at copy time.
                        float y = GroundHeight(wx, wz) + lift + 0.10f;
                        vertices.Add(new Vector3(wx, y, wz));

                        // Outer grid points take the border colour at 0.95 alpha regardless of
                        // lift.
                        bool border = vz == 0 || vz == n || vx == 0 || vx == n;
                        if (border)
                        {
                            colors.Add(new Color(borderColor.r, borderColor.g, borderColor.b, borderAlpha));
                        }
                        else
                        {
                            // Lifts within ±0.04 of the normalised range stay neutral. Example:
                            // lift 1 with max 2 gives 0.5, a colour halfway to the raise tint and
                            // alpha lerp(0.18, 0.50, 0.5) = 0.34.
                            float signed = Mathf.Clamp(lift / maxAbsHeight, -1f, 1f);
                            Color tint = signed > 0.04f ? Color.Lerp(tileNeutral, raiseTint, signed)
                                       : signed < -0.04f ? Color.Lerp(tileNeutral, lowerTint, -signed)
                                       : tileNeutral;
                            tint.a = Mathf.Lerp(0.18f, highlightShow ? 0.55f : 0.50f, Mathf.Abs(signed));
                            colors.Add(tint);
                        }
                    }
                }

                // With a region mask, a cell is kept only when all four of its corner flags are
                // set; its vertices are still added.
                bool useMask = stamp.RegionMask && tile.ModH != null;
                for (int z = 0; z < n; z++)
                {
                    for (int x = 0; x < n; x++)
                    {
                        int cellIndex = z * stride + x;
                        if (useMask)
                        {
                            if (!tile.ModH[cellIndex] || !tile.ModH[cellIndex + 1] || !tile.ModH[cellIndex + stride] || !tile.ModH[cellIndex + stride + 1]) continue;
                        }
                        int i00 = vOff + z * stride + x;
                        int i10 = i00 + 1;
                        int i11 = i00 + stride + 1;
                        int i01 = i00 + stride;
                        // Each cell becomes two triangles sharing the i00–i11 diagonal.
                        tris.Add(i00); tris.Add(i11); tris.Add(i10);
                        tris.Add(i00); tris.Add(i01); tris.Add(i11);
                    }
                }
            }

            // Happens when every tile was skipped.
            if (vertices.Count == 0)
            {
                SetActive(_stampGo, false);
                return;
            }

            // Clear comes first so the old triangle list never refers to vertices the new,
            // possibly shorter list lacks.
            _stampMesh.Clear();
            _stampMesh.SetVertices(vertices);
            _stampMesh.SetColors(colors);
            _stampMesh.SetTriangles(tris, 0);
            _stampMesh.RecalculateBounds();
            // The material stays white, and the tints and alphas live in the vertex colours.
            _stampMat.color = Color.white;
            SetActive(_stampGo, true);
        }

        /// <summary>
        /// Points are local to the root. For Square the radius is the half side, so radius 5 draws
        /// a 10 m box.
        /// </summary>
        private void SetRing(LineRenderer lr, float radius, TerrainShape shape)
        {
            if (shape == TerrainShape.Square)
            {
                lr.positionCount = 5;
                lr.SetPosition(0, new Vector3(-radius, 0f, -radius));
                lr.SetPosition(1, new Vector3(-radius, 0f, radius));
                lr.SetPosition(2, new Vector3(radius, 0f, radius));
                lr.SetPosition(3, new Vector3(radius, 0f, -radius));
                lr.SetPosition(4, new Vector3(-radius, 0f, -radius));
            }
            else
            {
                lr.positionCount = Segments + 1;
                // Scales the cached unit circle rather than recomputing sines and cosines.
                for (int i = 0; i < Segments; i++) lr.SetPosition(i, _unitRing[i] * radius);
                lr.SetPosition(Segments, _unitRing[0] * radius);
            }
        }

        private void UpdatePatch(PreviewState s, Color c, bool suppress)
        {
            // The filled patch is only for Circle and Square, and only above a radius of 0.5 and
            // when not blocked.
            bool wantMesh =
                !suppress && !s.Blocked && s.Radius > 0.5f &&
                (s.Shape == TerrainShape.Circle || s.Shape == TerrainShape.Square);

            if (!wantMesh)
            {
                SetActive(_patchGo, false);
                return;
            }

            // Colour follows every frame even when the mesh is not rebuilt.
            _patchMat.color = new Color(c.r, c.g, c.b, 0.22f);

            // Rebuilds on a shape or radius change, or otherwise every 0.1 s, so the patch catches
            // up with a moving centre and edited ground.
            if (_patchShape != s.Shape ||
                !Mathf.Approximately(_patchRadius, s.Radius) ||
                Time.time >= _patchNext)
            {
                _patchShape = s.Shape;
                _patchRadius = s.Radius;
                _patchNext = Time.time + 0.10f;
                RebuildPatch(s);
            }

            SetActive(_patchGo, true);
        }

        /// <summary>
        /// Samples an 18 × 18 cell grid (19 × 19 points) over the 2R square in world space, since
        /// the patch is not under the root.
        /// </summary>
        private void RebuildPatch(PreviewState s)
        {
            float R = s.Radius;
            var verts = new System.Collections.Generic.List<Vector3>();
            const int N = 18;
            // -1 marks grid points that got no vertex.
            int[,] idx = new int[N + 1, N + 1];
            for (int i = 0; i <= N; i++)
            for (int j = 0; j <= N; j++) idx[i, j] = -1;

            // Example: R 9 gives a 1 m step, from −9 to +9.
            float step = 2f * R / N;
            for (int i = 0; i <= N; i++)
            {
                float lx = -R + i * step;
                for (int j = 0; j <= N; j++)
                {
                    float lz = -R + j * step;
                    // For Circle, points outside the circle keep index -1, and any cell that
                    // touches one is skipped below, so the edge is stepped.
                    if (s.Shape == TerrainShape.Circle && lx * lx + lz * lz > R * R) continue;
                    float x = s.Center.x + lx;
                    float z = s.Center.z + lz;
                    idx[i, j] = verts.Count;
                    // 0.06 m above ground or water keeps the patch just under the 0.15 m outlines.
                    verts.Add(new Vector3(x, DrawHeight(x, z, s) + 0.06f, z));
                }
            }

            var tris = new System.Collections.Generic.List<int>();
            for (int i = 0; i < N; i++)
            for (int j = 0; j < N; j++)
            {
                // Corners go around the cell in order; any missing corner drops the whole cell.
                int a = idx[i, j], b = idx[i + 1, j], d = idx[i + 1, j + 1], e = idx[i, j + 1];
                if (a < 0 || b < 0 || d < 0 || e < 0) continue;
                tris.Add(a); tris.Add(b); tris.Add(d);
                tris.Add(a); tris.Add(d); tris.Add(e);
            }

            _patchMesh.Clear();
            _patchMesh.SetVertices(verts);
            _patchMesh.SetTriangles(tris, 0);
            _patchMesh.RecalculateBounds();
        }

        // --- Helpers ----------------------------------------------------------

        private static void SetWidth(LineRenderer lr, float w) { lr.startWidth = w; lr.endWidth = w; }
        private static void SetColor(LineRenderer lr, Color c) { lr.startColor = c; lr.endColor = c; }
        /// <summary>
        /// Skips SetActive when already in the wanted state, and tolerates a null line.
        /// </summary>
        private static void SetActive(LineRenderer lr, bool on)
        {
            if (lr != null && lr.gameObject.activeSelf != on) lr.gameObject.SetActive(on);
        }
        private static void SetActive(GameObject go, bool on)
        {
            if (go != null && go.activeSelf != on) go.SetActive(on);
        }

        // Black under-stroke that follows its source line's visibility and points.
        private static void SyncShadow(LineRenderer src, LineRenderer dst, float width, float alpha)
        {
            if (dst == null) return;
            // Needs at least two points to draw a segment.
            bool show = src != null && src.gameObject.activeSelf && src.positionCount > 1;
            SetActive(dst, show);
            if (!show) return;
            int n = src.positionCount;
            dst.positionCount = n;
            for (int i = 0; i < n; i++) dst.SetPosition(i, src.GetPosition(i));
            SetWidth(dst, width);
            SetColor(dst, new Color(0f, 0f, 0f, alpha));
        }

        /// <summary>
        /// Keeps the RGB and scales the alpha, e.g. alpha 0.8 with a factor of 0.5 becomes 0.4.
        /// </summary>
        private static Color Col(Color c, float a) => new Color(c.r, c.g, c.b, c.a * a);

        // Height used where a gizmo vertex must sit: max(ground, water).
        private static float DrawHeight(float x, float z, PreviewState s)
        {
            float ground = GroundHeight(x, z);
            float water = s.WaterLevel > 0f ? s.WaterLevel + 0.1f : ground;
            return Mathf.Max(ground, water);
        }

        // Ground height from ZoneSystem, 0 when it is not available.
        private static float GroundHeight(float x, float z)
        {
            // Samples with y 0; only x and z are passed on.
            return ZoneSystem.instance != null ? ZoneSystem.instance.GetGroundHeight(new Vector3(x, 0f, z)) : 0f;
        }

        /// <summary>
        /// A 16-segment circle of radius 0.35 m, 0.08 m above the point, at 60% of the main alpha.
        /// </summary>
        private static void UpdateHeightMarker(LineRenderer lr, Vector3 pos, Color c)
        {
            const int N = 16;
            lr.positionCount = N + 1;
            for (int i = 0; i < N; i++)
            {
                float a = i / (float)N * Mathf.PI * 2f;
                lr.SetPosition(i, new Vector3(pos.x + Mathf.Cos(a) * 0.35f, pos.y + 0.08f, pos.z + Mathf.Sin(a) * 0.35f));
            }
            lr.SetPosition(N, lr.GetPosition(0));
            SetWidth(lr, 0.04f);
            SetColor(lr, new Color(c.r, c.g, c.b, c.a * 0.6f));
        }

        /// <summary>
        /// Object.Destroy is deferred to the end of the frame. Clearing _root lets a later Ensure
        /// build everything again.
        /// </summary>
        public void Destroy()
        {
            SafeDestroy(_lineMat);
            SafeDestroy(_patchMat);
            SafeDestroy(_patchMesh);
            // The patch and stamp objects are not children of _root, so each is destroyed on its
            // own.
            if (_patchGo != null) { Object.Destroy(_patchGo); _patchGo = null; _patchMf = null; _patchMr = null; }
            SafeDestroy(_stampMat);
            SafeDestroy(_stampMesh);
            if (_stampGo != null) { Object.Destroy(_stampGo); _stampGo = null; _stampMf = null; _stampMr = null; }
            if (_root != null)
            {
                // Destroying the root also destroys every child line and heatmap cell parented
                // under it.
                Object.Destroy(_root); _root = null;
                _edge = null; _full = null; _reach = null; _aim = null;
                _rampLine = null; _rampL = null; _rampR = null; _rampFill = null; _rampMarkA = null; _rampMarkB = null;
                _rect = null; _poly = null;
                _edgeShadow = null; _rectShadow = null; _polyShadow = null;
                _level = null;
            }
        }

        /// <summary>
        /// Uses Unity's overloaded null check, so already-destroyed objects are skipped too.
        /// </summary>
        private static void SafeDestroy(Object o)
        {
            if (o != null) Object.Destroy(o);
        }

        /// <summary>
        /// Returns the first shader found among the names, or null when none exists.
        /// </summary>
        private static Shader FindShader(params string[] names)
        {
            for (int i = 0; i < names.Length; i++)
            {
                Shader s = Shader.Find(names[i]);
                if (s != null) return s;
            }
            return null;
        }
    }
}
