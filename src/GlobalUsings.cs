// The usings that the .NET 8 project had implicitly; System.Threading stays out (it makes Timer ambiguous).
global using System;
global using System.Collections.Generic;
global using System.Drawing;
global using System.IO;
global using System.Linq;
global using System.Threading.Tasks;
global using System.Windows.Forms;
