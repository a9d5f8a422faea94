global using BepInEx.Logging;
global using Sons.Items;
global using Sons.Items.Core;
global using System;
global using System.Collections.Generic;
global using System.Collections;
