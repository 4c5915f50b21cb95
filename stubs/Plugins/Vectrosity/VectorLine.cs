// Stand-in for Vectrosity's VectorLine: a named line keeping its points; it draws nothing.
using UnityEngine;

namespace Vectrosity
{
    public enum LineType
    {
        Continuous,
    }

    public enum Joins
    {
        None,
    }

    public class VectorLine
    {
        public string name;
        public Vector3[] points3;
        public int drawEnd;

        // Sets the colour, material, width, cap, depth, type and joins of the lines made next (nothing draws them here).
        public static void SetLineParameters(Color color, Material material, float width, float capLength, int depth, LineType lineType, Joins joins)
        {
        }

        // The line lives in the scene as an object named "Vector " + its name (the game finds it there).
        public static VectorLine MakeLine(string name, Vector3[] points)
        {
            new GameObject("Vector " + name);
            VectorLine line = new VectorLine();
            line.name = name;
            line.points3 = points;
            line.drawEnd = points.Length - 1;
            return line;
        }

        // Lays the line's points along the given points, in even steps (straight between them here).
        public void MakeSpline(Vector3[] through)
        {
            int n = points3.Length;
            for (int i = 0; i < n; i++)
            {
                float t = n == 1 ? 0f : (float)i / (n - 1) * (through.Length - 1);
                int k = Mathf.Max(0, Mathf.Min((int)t, through.Length - 2));
                points3[i] = through.Length == 1 ? through[0] : Vector3.Lerp(through[k], through[k + 1], t - k);
            }
        }

        public void Resize(int count)
        {
            System.Array.Resize(ref points3, count);
            drawEnd = count - 1;
        }

        // Redraws the line every frame in 3D (nothing draws it here).
        public void Draw3DAuto()
        {
        }
    }
}
