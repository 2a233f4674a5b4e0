/*
 * Registers a drawing routine named "LBT_Y_KJ_N" that turns a parameter set into a coloured box
 * solid. Its action lofts two closed rectangles at different depths into a solid, deletes them,
 * rotates the solid and moves it to (x, y, z). It then stores every parameter on the solid as
 * extended data.
 */
using System;
using Mrx.Plugin;
using System.Collections.Generic;
using MainFormWithIterface;
using System.Drawing;
using Point = Mrx.Plugin.Point;

namespace DrawMethod_LBT_Y_KJ_N
{
    public class DrawMethod_LBT_Y_KJ_N : IDrawMethod
    {
        public (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod()
        {
            // The action reads its inputs by key from d and s, so a missing key throws
            // KeyNotFoundException. tempIds is never used.
            return (new[] { "LBT_Y_KJ_N" }, (s, d, tempIds) =>
            {
                var hh1 = d["KJH1"];
                var hh2 = d["KJH2"];

                var l1 = d["KJL1"];

                var l2 = d["KJL2"];

                var angle = d["a"] * Math.PI / 180;
                var rotation = d["北偏角"] + angle - Math.PI / 2;
                // The widths are scaled by 1/sin(a): a = 90 leaves KJW1 unchanged, while a = 30
                // doubles it.
                var w1 = d["KJW1"] / Math.Sin(angle);
                var w2 = d["KJW2"] / Math.Sin(angle);

                var x1 = d["x"];
                var y1 = d["y"];
                var z1 = d["z"];
                // Both rectangles span x from w1 to w1+w2 and y from -(KJL2-KJL1) to KJL1, a
                // length of KJL2. The top is at -KJH1 and the bottom KJH2 lower.
                var top = new Point[]
                {
                new Point(w1,-(l2-l1),-hh1),
                new Point(w1+w2,-(l2-l1),-hh1),
                new Point(w1+w2,l1,-hh1),
                new Point(w1,l1,-hh1)
                };

                var bottom = new Point[]
                {
                new Point(w1,-(l2-l1),-hh1-hh2),
                new Point(w1+w2,-(l2-l1),-hh1-hh2),

                new Point(w1+w2,l1,-hh1-hh2),
                new Point(w1,l1,-hh1-hh2),
                };
                var topId = CCreateObject.CreatePline(ref top[0], top.Length, true);

                var bottomId = CCreateObject.CreatePline(ref bottom[0], bottom.Length, true);
                var ids = new ulong[] { topId, bottomId };
                var solidId = CCreateObject.LoftSolid(ref ids[0], ids.Length);
                // The profiles are deleted only after LoftSolid has consumed them.
                foreach (var item in ids)
                {
                    CCreateObject.ObjectDelete(item);
                }
                // With a = 90 the rotation equals 北偏角.
                CCreateObject.ObjectTransform_Z(solidId, rotation);
                CCreateObject.ObjectMove(solidId, new Point(), new Point(x1, y1, z1));
                //添加参数
                foreach (var item in s)
                {
                    Tools.AddXData(solidId, item.Key, item.Value);
                }

                foreach (var item in d)
                {
                    Tools.AddXData(solidId, item.Key, item.Value.ToString());
                }

                var color = (Color)new System.Web.UI.WebControls.WebColorConverter().ConvertFromString(s["color"]);


                Tools.SetObjectColor(solidId, color.R, color.G, color.B);
            });
        }
    }
}
