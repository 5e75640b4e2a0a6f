// Stand-in for the Unity engine (not Unity itself): the built-in components the scripts use and
// the plainest physics: every collider is the axis-aligned box around its transform.
using System.Collections.Generic;
using System.Linq;

namespace UnityEngine
{
    public class Texture : Object
    {
        public int width = 256, height = 256;
    }

    public class Texture2D : Texture
    {
        private Color[] pixels;
        public Texture2D(int width, int height) { this.width = width; this.height = height; pixels = new Color[width * height]; }
        public void SetPixel(int x, int y, Color color) { pixels[y * width + x] = color; }
        public void Apply() { } // nothing to upload: draws are recorded, not rendered
    }

    public class Material : Object
    {
        public Color color = Color.white;
        private Dictionary<string, object> properties = new Dictionary<string, object>();
        public Material() { name = "Default-Material"; }
        public Material(Material source)
        {
            name = source.name;
            color = source.color;
            properties = new Dictionary<string, object>(source.properties);
        }
        public void SetTextureScale(string propertyName, Vector2 scale) { properties[propertyName + "_ST"] = scale; }
        public void SetColor(string propertyName, Color value) { properties[propertyName] = value; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices = new Vector3[0];
        public int[] triangles = new int[0];
        public Vector2[] uv = new Vector2[0];
        public void Clear() { vertices = new Vector3[0]; triangles = new int[0]; uv = new Vector2[0]; }
        /// <summary>
        /// Both do nothing in this stub, unlike Unity, which reorders the mesh data and computes
        /// normals from the triangles.
        /// </summary>
        public void Optimize() { }
        public void RecalculateNormals() { }
    }

    public class MeshFilter : Component
    {
        private Mesh instance;
        /// <summary>
        /// There is no sharedMesh here, so the first read always makes an empty mesh; Unity does
        /// this only when no mesh is assigned and otherwise returns a copy of the shared mesh.
        /// </summary>
        public Mesh mesh { get { return instance ?? (instance = new Mesh()); } }
    }

    public class Renderer : Component
    {
        public bool enabled = true;
        public Material[] sharedMaterials = { new Material() };
        private bool instanced;

        /// <summary>The renderer's own copies of its materials, made on first access as in Unity.</summary>
        public Material[] materials
        {
            get
            {
                if (!instanced) sharedMaterials = sharedMaterials.Select(m => m == null ? null : new Material(m)).ToArray();
                instanced = true;
                return sharedMaterials;
            }
        }

        public Material material
        {
            get { return materials[0]; }
            set { sharedMaterials[0] = value; instanced = false; }
        }
    }

    public class MeshRenderer : Renderer { }

    public class ParticleRenderer : Renderer { }

    public class LineRenderer : Renderer
    {
        public Vector3[] positions = new Vector3[2];
        public void SetPosition(int index, Vector3 position) { positions[index] = position; }
    }

    public class ParticleAnimator : Component
    {
        public Color[] colorAnimation = { Color.white, Color.white, Color.white, Color.white, Color.white };
    }

    public class TextMesh : Component
    {
        public string text = string.Empty;
    }

    public class GUITexture : Behaviour
    {
        public Texture texture;
    }

    public class Camera : Behaviour
    {
        public float fieldOfView = 60;

        /// <summary>The first enabled camera tagged MainCamera, else the first enabled one.</summary>
        public static Camera main
        {
            get
            {
                List<Camera> cameras = Host.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Camera>()).Where(c => c.enabled).ToList();
                // Unlike Unity, which gives null when no enabled camera is tagged MainCamera, this
                // falls back to any enabled camera.
                return cameras.FirstOrDefault(c => c.tag == "MainCamera") ?? cameras.FirstOrDefault();
            }
        }

        public Vector3 WorldToScreenPoint(Vector3 position)
        {
            Vector3 v = Quaternion.Inverse(transform.rotation) * (position - transform.position);
            float f = Screen.height / 2f / Mathf.Sin(fieldOfView * Mathf.Deg2Rad / 2) * Mathf.Cos(fieldOfView * Mathf.Deg2Rad / 2);
            return new Vector3(Screen.width / 2f + v.x / v.z * f, Screen.height / 2f + v.y / v.z * f, v.z);
        }
    }

    public class Collider : Component
    {
        public bool enabled = true;
        public bool isTrigger;

        internal Vector3 min, max;

        /// <summary>Works out the axis-aligned box around the corners of the transform's unit cube.</summary>
        internal void Bounds()
        {
            min = new Vector3(float.MaxValue, float.MaxValue, float.MaxValue);
            max = -min;
            for (int i = 0; i < 8; i++)
            {
                Vector3 c = transform.TransformPoint(new Vector3((i & 1) - 0.5f, ((i >> 1) & 1) - 0.5f, ((i >> 2) & 1) - 0.5f));
                min = new Vector3(Mathf.Min(min.x, c.x), Mathf.Min(min.y, c.y), Mathf.Min(min.z, c.z));
                max = new Vector3(Mathf.Max(max.x, c.x), Mathf.Max(max.y, c.y), Mathf.Max(max.z, c.z));
            }
        }

        internal bool Overlaps(Collider o)
        {
            return min.x < o.max.x && max.x > o.min.x && min.y < o.max.y && max.y > o.min.y && min.z < o.max.z && max.z > o.min.z;
        }
    }

    public class BoxCollider : Collider { }

    public class MeshCollider : Collider
    {
        /// <summary>
        /// sharedMesh is never read: the collider is still the box around its transform, unlike
        /// Unity's, which takes the mesh's shape.
        /// </summary>
        public Mesh sharedMesh;
    }

    public class CharacterController : Collider
    {
        public bool isGrounded;
        public float stepOffset = 0.3f;

        /// <summary>Moves; sends OnControllerColliderHit for the box it lands on.</summary>
        public void Move(Vector3 motion)
        {
            Collider ground;
            // Only landing on ground sends OnControllerColliderHit, unlike Unity, which sends it
            // for every collider touched while moving, walls included; Move returns no
            // CollisionFlags here either.
            isGrounded = Physics.MoveBox(this, motion, stepOffset, out ground);
            if (isGrounded) Host.Send(gameObject, "OnControllerColliderHit", new ControllerColliderHit { collider = ground });
        }
    }

    public class ControllerColliderHit
    {
        public Collider collider;
    }

    public class Rigidbody : Component
    {
        public Vector3 velocity;
        public bool freezeRotation;
        public bool useGravity = true;
    }

    public struct RaycastHit
    {
        public Vector3 point;
        public float distance;
        public Collider collider;
        public Transform transform { get { return collider.transform; } }
    }

    public static class Physics
    {
        public static Vector3 gravity = new Vector3(0, -9.81f, 0);
        private static HashSet<KeyValuePair<Collider, Collider>> touching = new HashSet<KeyValuePair<Collider, Collider>>();

        private static List<Collider> Colliders()
        {
            List<Collider> all = Host.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Collider>()).Where(c => c.enabled).ToList();
            foreach (Collider c in all) c.Bounds();
            return all;
        }

        /// <summary>The nearest box that the ray enters; a box the ray starts in is not hit.</summary>
        public static bool Raycast(Vector3 origin, Vector3 direction, out RaycastHit hitInfo, float maxDistance)
        {
            hitInfo = new RaycastHit();
            Vector3 d = direction.normalized;
            float[] o = { origin.x, origin.y, origin.z }, dir = { d.x, d.y, d.z };
            foreach (Collider c in Colliders())
            {
                float[] lo = { c.min.x, c.min.y, c.min.z }, hi = { c.max.x, c.max.y, c.max.z };
                float near = float.MinValue, far = float.MaxValue;
                for (int i = 0; i < 3; i++)
                {
                    if (System.Math.Abs(dir[i]) < 1e-6f)
                    {
                        if (o[i] < lo[i] || o[i] > hi[i]) far = -1;
                        continue;
                    }
                    float t1 = (lo[i] - o[i]) / dir[i], t2 = (hi[i] - o[i]) / dir[i];
                    near = Mathf.Max(near, Mathf.Min(t1, t2));
                    far = Mathf.Min(far, Mathf.Max(t1, t2));
                }
                if (near > 0 && near <= far && near <= maxDistance && (hitInfo.collider == null || near < hitInfo.distance))
                    hitInfo = new RaycastHit { point = origin + d * near, distance = near, collider = c };
            }
            return hitInfo.collider != null;
        }

        /// <summary>
        /// Moves a box; moving down it stops on the top of a solid box (ground) and true is returned.
        /// A character controller (stepOffset 0 or more) is stopped sideways by an upright solid box
        /// whose top stands more than stepOffset above its feet, and steps onto a lower one; the box
        /// around a tilted one (a ramp) is no wall.
        /// </summary>
        internal static bool MoveBox(Collider self, Vector3 motion, float stepOffset, out Collider ground)
        {
            ground = null;
            self.Bounds();
            float oldBottom = self.min.y;
            List<Collider> solid = Colliders().Where(c => !c.isTrigger && !IsInside(c.transform, self.transform)).ToList();
            if (stepOffset < 0) self.transform.position += motion;
            else
            {
                List<Collider> walls = solid.Where(c => c.max.y > oldBottom + stepOffset && (c.transform.rotation * Vector3.up).y > 0.999f).ToList();
                MoveSideways(self, Vector3.right, motion.x, walls);
                MoveSideways(self, Vector3.forward, motion.z, walls);
                self.transform.position += new Vector3(0, motion.y, 0);
            }
            if (motion.y > 0) return false;
            self.Bounds();
            foreach (Collider c in solid)
            {
                if (!self.Overlaps(c) || oldBottom < c.max.y - Mathf.Max(stepOffset, 0.05f)) continue;
                self.transform.position += new Vector3(0, c.max.y - self.min.y, 0);
                self.Bounds();
                ground = c;
            }
            return ground != null;
        }

        /// <summary>
        /// Moves along one axis and backs out of each wall that it moved into, to the wall's face; a
        /// wall it went deeper into than this move stood around it before and does not stop it.
        /// </summary>
        private static void MoveSideways(Collider self, Vector3 axis, float distance, List<Collider> walls)
        {
            if (distance == 0) return;
            self.transform.position += axis * distance;
            self.Bounds();
            foreach (Collider c in walls)
            {
                if (!self.Overlaps(c)) continue;
                float depth = distance > 0 ? Vector3.Dot(self.max - c.min, axis) : Vector3.Dot(self.min - c.max, axis);
                if (Mathf.Abs(depth) > Mathf.Abs(distance) + 0.01f) continue;
                self.transform.position -= axis * depth;
                self.Bounds();
            }
        }

        private static bool IsInside(Transform t, Transform root)
        {
            for (; t != null; t = t.parent) if (t == root) return true;
            return false;
        }

        /// <summary>
        /// One physics step: rigidbodies fall and land; a trigger that a moving body (rigidbody or
        /// character controller) starts to overlap calls OnTriggerEnter on both objects once.
        /// </summary>
        internal static void Step()
        {
            foreach (Rigidbody body in Host.objects.Where(go => go.activeInHierarchy).SelectMany(go => go.components.OfType<Rigidbody>()).ToList())
            {
                if (body.useGravity) body.velocity += gravity * Time.fixedDeltaTime;
                Collider box = body.collider;
                // With stepOffset -1, a rigidbody's box passes through solid boxes sideways and
                // stops only on a top it lands on, where its vertical velocity is zeroed; Unity
                // would stop it on every side.
                if (box == null) body.transform.position += body.velocity * Time.fixedDeltaTime;
                else if (MoveBox(box, body.velocity * Time.fixedDeltaTime, -1, out _)) body.velocity = new Vector3(body.velocity.x, 0, body.velocity.z);
            }
            List<Collider> all = Colliders();
            HashSet<KeyValuePair<Collider, Collider>> now = new HashSet<KeyValuePair<Collider, Collider>>();
            foreach (Collider mover in all.Where(c => c is CharacterController || c.GetComponent<Rigidbody>() != null))
                foreach (Collider other in all)
                    if (other.gameObject != mover.gameObject && (mover.isTrigger || other.isTrigger) && mover.Overlaps(other))
                    {
                        KeyValuePair<Collider, Collider> pair = new KeyValuePair<Collider, Collider>(mover, other);
                        now.Add(pair);
                        if (touching.Contains(pair)) continue;
                        // Only OnTriggerEnter is sent; this stub has no OnTriggerStay or
                        // OnTriggerExit, which Unity sends during and after the overlap.
                        Host.Send(mover.gameObject, "OnTriggerEnter", other);
                        if (other) Host.Send(other.gameObject, "OnTriggerEnter", mover);
                    }
            touching = now;
        }
    }
}
