// Stand-in for the loading program's interface.
using System;
using System.Collections.Generic;

namespace MainFormWithIterface;

public interface IDrawMethod
{
    (string[], Action<Dictionary<string, string>, Dictionary<string, double>, List<ulong>>) DrawMethod();
}
