// Stand-in for the CAD host's plug-in API, not a CAD system: it keeps what is drawn in memory by id.
using System;
using System.Collections.Generic;
using System.Linq;

namespace Mrx.Plugin;

public record struct Point(double X, double Y, double Z);

public class CadObject
{
    public string Kind;
    public Point[] Points;
    public Dictionary<string, string> XData = new();
    public (int R, int G, int B) Color;
}

public static class CCreateObject
{
    public static readonly Dictionary<ulong, CadObject> Objects = new();
    static ulong lastId;

    static ulong Add(string kind, Point[] points)
    {
        Objects[++lastId] = new() { Kind = kind, Points = points };
        return lastId;
    }

    // first is the first of count items in an array.
    static unsafe T[] Read<T>(ref T first, int count) where T : unmanaged
    {
        var items = new T[count];
        fixed (T* p = &first) for (var i = 0; i < count; i++) items[i] = p[i];
        return items;
    }

    static void Map(ulong id, Converter<Point, Point> f) => Objects[id].Points = Array.ConvertAll(Objects[id].Points, f);

    public static ulong CreatePline(ref Point first, int count, bool closed) => Add("polyline", Read(ref first, count));

    public static ulong LoftSolid(ref ulong firstId, int count) =>
        Add("loft solid", Read(ref firstId, count).SelectMany(id => Objects[id].Points).ToArray());

    public static void ObjectDelete(ulong id) => Objects.Remove(id);

    public static void ObjectTransform_Z(ulong id, double a) =>
        Map(id, p => new Point(p.X * Math.Cos(a) - p.Y * Math.Sin(a), p.X * Math.Sin(a) + p.Y * Math.Cos(a), p.Z));

    public static void ObjectMove(ulong id, Point from, Point to) =>
        Map(id, p => new Point(p.X + to.X - from.X, p.Y + to.Y - from.Y, p.Z + to.Z - from.Z));
}

public static class Tools
{
    public static void AddXData(ulong id, string key, string value) => CCreateObject.Objects[id].XData[key] = value;

    public static void SetObjectColor(ulong id, int r, int g, int b) => CCreateObject.Objects[id].Color = (r, g, b);
}
