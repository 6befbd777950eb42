/*
 * Selects what BVH import labels: position, frame distance, speed, or bounding radius.
 */
namespace AnnotationPro.Logic.ImportExport.BVH;

public enum BvhImportType
{
    Position,
    Distance,
    Speed,
    Space
}
