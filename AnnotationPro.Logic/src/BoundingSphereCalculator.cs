/*
 * Estimates the radius of a sphere enclosing a set of 3D points in a single pass, in the manner of
 * Ritter's approximation. The result can be larger than the smallest enclosing sphere.
 */
using System;
using System.Collections.Generic;
using System.Numerics;

namespace AnnotationPro.Logic
{
    public class BoundingSphereCalculator
    {
        public static float CalculateBoundingSphereRadius(List<Vector3> points)
        {
            if (points == null || points.Count == 0)
            {
                throw new ArgumentException("List of points cannot be empty.");
            }

            // Initial guess for the center and radius
            Vector3 center = points[0];
            Vector3 farthestPointA = FindFarthestPoint(points, center);
            // Example: for (0,0,0), (2,0,0) and (1,1,0), the point farthest from (0,0,0) is
            // (2,0,0), and the point farthest from that is (0,0,0). This gives center (1,0,0) and
            // radius 1, and (1,1,0) at distance 1 does not grow it.
            Vector3 farthestPointB = FindFarthestPoint(points, farthestPointA);

            // First approximation of the center and radius
            center = (farthestPointA + farthestPointB) / 2;
            float radius = Vector3.Distance(farthestPointA, farthestPointB) / 2;

            foreach (var point in points)
            {
                float distance = Vector3.Distance(point, center);
                if (distance > radius)
                {
                    // Update the center and radius to include the farthest point
                    float newRadius = (radius + distance) / 2;
                    // A point at distance 3 from a radius-1 sphere gives a new radius of 2 and
                    // shifts the center 1 toward it, so the grown sphere just touches that point.
                    float shift = newRadius - radius;
                    Vector3 direction = Vector3.Normalize(point - center);
                    center += direction * shift;
                    radius = newRadius;
                }
            }

            return radius;
        }

        private static Vector3 FindFarthestPoint(List<Vector3> points, Vector3 fromPoint)
        {
            // Starting at zero with fromPoint as the answer means identical points return
            // fromPoint, giving radius 0; ties keep the earlier point.
            float maxDistance = 0;
            Vector3 farthestPoint = fromPoint;

            foreach (var point in points)
            {
                float distance = Vector3.Distance(point, fromPoint);
                if (distance > maxDistance)
                {
                    maxDistance = distance;
                    farthestPoint = point;
                }
            }

            return farthestPoint;
        }
    }
}
