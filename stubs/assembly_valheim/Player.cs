// Stand-in for the game's player, camera and input: walking, hotbar, building with a build
// tool, the follow camera and the free-fly camera. Every method the plug-in patches is called
// here in the game's own flow and kept from inlining.
using System.Runtime.CompilerServices;
using UnityEngine;

public class Humanoid : MonoBehaviour
{
    protected Inventory m_inventory = new Inventory();
    protected ItemDrop.ItemData m_rightItem, m_leftItem;

    public ItemDrop.ItemData RightItem => m_rightItem;
    public ItemDrop.ItemData LeftItem => m_leftItem;
    public Inventory GetInventory() => m_inventory;
    public ItemDrop.ItemData GetCurrentWeapon() => m_rightItem ?? m_leftItem;

    public bool EquipItem(ItemDrop.ItemData item, bool triggerEquipEffects = true)
    {
        if (item == null) return false;
        if (m_rightItem == item) return true;
        if (m_rightItem != null) m_rightItem.m_equipped = false;
        m_rightItem = item;
        item.m_equipped = true;
        Game.Say("equipped " + item.m_shared.m_name);
        return true;
    }
}

public class Player : Humanoid
{
    public enum PlacementStatus { Valid, Invalid, BlockedbyPlayer, NoBuildZone, PrivateZone }
    public enum RequirementMode { CanBuild, IsKnown, CanAlmostBuild }

    public static Player m_localPlayer;
    private Vector3 m_lookDir = Vector3.forward;
    private PlacementStatus m_placementStatus = PlacementStatus.Invalid;
    private Vector3 m_placementPoint;

    public Vector3 GetLookDir() => m_lookDir;
    public void SetLookDir(Vector3 dir, float transitionTime = 0f) => m_lookDir = dir.normalized;
    public Vector3 GetEyePoint() => transform.position + Vector3.up * 1.6f;

    private void Update()
    {
        if (this != m_localPlayer || !TakeInput()) return;
        Vector3 flat = new Vector3(m_lookDir.x, 0f, m_lookDir.z).normalized, right = new Vector3(flat.z, 0f, -flat.x);
        Vector3 move = (Input.GetKey(KeyCode.W) ? flat : Vector3.zero) - (Input.GetKey(KeyCode.S) ? flat : Vector3.zero)
            + (Input.GetKey(KeyCode.D) ? right : Vector3.zero) - (Input.GetKey(KeyCode.A) ? right : Vector3.zero);
        if (move.sqrMagnitude > 0f)
        {
            Vector3 p = transform.position + move.normalized * 5f * Time.deltaTime;
            p.y = ZoneSystem.instance.GetGroundHeight(p);
            transform.position = p;
        }
        for (int slot = 0; slot < 8; slot++)
            if (Input.GetKeyDown(KeyCode.Alpha1 + slot)) EquipItem(m_inventory.GetItemAt(slot));
        PieceTable table = m_rightItem?.m_shared.m_buildPieces;
        if (table != null && table.m_pieces.Count > 0 && Input.GetKeyDown(KeyCode.Mouse0))
        {
            UpdatePlacementGhost(false);
            TryPlacePiece(table.m_pieces[0].GetComponent<Piece>());
        }
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool TakeInput() => !InventoryGui.IsVisible() && !Menu.IsVisible() && !GameCamera.InFreeFly();

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdatePlacementGhost(bool flashGuardStone)
    {
        Camera cam = Camera.main;
        if (cam == null || !Physics.Raycast(cam.ViewportPointToRay(new Vector3(0.5f, 0.5f, 0f)), out RaycastHit hit, 50f, ~0, QueryTriggerInteraction.Ignore))
        {
            m_placementStatus = PlacementStatus.Invalid;
            return;
        }
        m_placementPoint = hit.point;
        m_placementStatus = PrivateArea.CheckAccess(hit.point, 0f, flashGuardStone) ? PlacementStatus.Valid : PlacementStatus.PrivateZone;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private bool TryPlacePiece(Piece piece)
    {
        if (m_placementStatus != PlacementStatus.Valid)
        {
            Game.Say("cannot place " + piece.m_name + ": " + m_placementStatus);
            return false;
        }
        if (!HaveRequirements(piece, RequirementMode.CanBuild))
        {
            Game.Say("cannot place " + piece.m_name + ": missing requirements");
            return false;
        }
        GameObject copy = Object.Instantiate(piece.gameObject, m_placementPoint, Quaternion.identity);
        ConsumeResources(piece.m_resources, 0);
        TerrainOp op = copy.GetComponent<TerrainOp>();
        TerrainModifier mod = copy.GetComponent<TerrainModifier>();
        Game.Say("placed " + piece.m_name + " at " + m_placementPoint
            + (op != null ? " terrain radius " + op.m_settings.GetRadius() : "")
            + (mod != null ? " modifier radius " + mod.GetRadius() : ""));
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    public bool HaveRequirements(Piece piece, RequirementMode mode)
    {
        foreach (Piece.Requirement r in piece.m_resources)
            if (m_inventory.CountItems(r.m_resItem.m_itemData.m_shared.m_name) < r.m_amount) return false;
        return true;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ConsumeResources(Piece.Requirement[] requirements, int qualityLevel)
    {
        foreach (Piece.Requirement r in requirements)
            m_inventory.RemoveItem(r.m_resItem.m_itemData.m_shared.m_name, r.m_amount);
    }
}

/// <summary>Keeps Camera.main at the player's eyes, or flies it freely.</summary>
public class GameCamera : MonoBehaviour
{
    public static GameCamera instance;
    private bool m_freeFly;
    private float m_freeFlySmooth = 0.5f;
    private float m_distance;
    private Transform m_freeFlyLockon;
    private GameObject m_freeFlyTarget;

    private void Awake() => instance = this;

    public static bool InFreeFly() => instance != null && instance.m_freeFly;
    public void ToggleFreeFly() => m_freeFly = !m_freeFly;
    public void SetFreeFlySmoothness(float smoothness) => m_freeFlySmooth = smoothness;

    private void LateUpdate()
    {
        if (m_freeFly) UpdateFreeFly(Time.deltaTime);
        else UpdateCamera(Time.deltaTime);
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateCamera(float dt)
    {
        Player p = Player.m_localPlayer;
        if (p == null) return;
        m_distance = Mathf.Clamp(m_distance - ZInput.GetMouseScrollWheel(), 0f, 6f);
        transform.rotation = Quaternion.LookRotation(p.GetLookDir());
        transform.position = p.GetEyePoint() - p.GetLookDir() * m_distance;
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void UpdateFreeFly(float dt)
    {
        Vector3 f = transform.forward, r = transform.rotation * Vector3.right;
        Vector3 move = (Input.GetKey(KeyCode.W) ? f : Vector3.zero) - (Input.GetKey(KeyCode.S) ? f : Vector3.zero)
            + (Input.GetKey(KeyCode.D) ? r : Vector3.zero) - (Input.GetKey(KeyCode.A) ? r : Vector3.zero);
        transform.position += move * 10f * dt;
        if (ZInput.GetButtonDown("Attack") && Player.m_localPlayer != null)
        {
            m_freeFlyLockon = Player.m_localPlayer.transform;
            m_freeFlyTarget = Player.m_localPlayer.gameObject;
            Game.Say("free camera locked on " + m_freeFlyTarget.name);
        }
        if (Input.GetMouseButtonDown(0)) ScreenShot();
    }

    [MethodImpl(MethodImplOptions.NoInlining)]
    private void ScreenShot() => Game.Say("screenshot");
}

/// <summary>The game's input layer: the wheel and the named buttons.</summary>
public static class ZInput
{
    [MethodImpl(MethodImplOptions.NoInlining)]
    public static float GetMouseScrollWheel() => Input.mouseScrollDelta.y;

    [MethodImpl(MethodImplOptions.NoInlining)]
    public static bool GetButtonDown(string name) =>
        name == "Attack" ? Input.GetKeyDown(KeyCode.Mouse0) : name == "Block" ? Input.GetKeyDown(KeyCode.Mouse1)
        : name == "SecondaryAttack" && Input.GetKeyDown(KeyCode.Mouse2);
}
