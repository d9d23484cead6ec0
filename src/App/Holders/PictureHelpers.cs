using System.Drawing;

namespace App.Holders
{
	internal static class Slot4ImageA { internal static Bitmap Get() => Resources2.GkButtonA; }
	internal static class InstanceHolder146 { internal static Bitmap Get() => Resources2.GkButtonB; }
	internal static class Slot6ImageA { internal static Bitmap Get() => Resources2.CbButtonA; }
	internal static class SingletonHolder108 { internal static Bitmap Get() => Resources2.CbButtonB; }
	internal static class SingletonHolder036 { internal static Bitmap GetImage() => Resources2.LbButtonA; }
	internal static class StrikerImageProvider { internal static Bitmap GetImage() => Resources2.LbButtonB; }
	internal static class SingletonHolder065 { internal static Bitmap Get() => Resources2.RbButtonA; }
	internal static class Slot3ImageB { internal static Bitmap Get() => Resources2.RbButtonB; }
	internal static class InstanceHolder143 { internal static Bitmap Get() => Resources2.DmfButtonA; }
	internal static class InstanceHolder070 { internal static Bitmap Get() => Resources2.DmfButtonB; }
	internal static class Slot9ImageA { internal static Bitmap Get() => Resources2.CmfButtonA; }
	internal static class Slot9ImageB { internal static Bitmap Get() => Resources2.CmfButtonB; }
	internal static class InstanceHolder043 { internal static Bitmap GetImage() => Resources2.LmfButtonA; }
	internal static class InstanceHolder059 { internal static Bitmap GetImage() => Resources2.LmfButtonB; }
	internal static class Slot2ImageA { internal static Bitmap Get() => Resources2.RmfButtonA; }
	internal static class InstanceHolder51 { internal static Bitmap Get() => Resources2.RmfButtonB; }
	internal static class SingletonHolder115 { internal static Bitmap Get() => Resources2.AmfButtonA; }
	internal static class Slot8ImageB { internal static Bitmap Get() => Resources2.AmfButtonB; }
	internal static class SingletonHolder002 { internal static Bitmap GetImage() => Resources2.LwfButtonA; }
	internal static class InstanceHolder54 { internal static Bitmap GetImage() => Resources2.LwfButtonB; }
	internal static class InstanceHolder118 { internal static Bitmap Get() => Resources2.RwfButtonA; }
	internal static class Slot1ImageB { internal static Bitmap Get() => Resources2.RwfButtonB; }
	internal static class SingletonHolder055 { internal static Bitmap Get() => Resources2.SsButtonA; }
	internal static class SingletonHolder091 { internal static Bitmap Get() => Resources2.SsButtonB; }
	internal static class InstanceHolder0992 { internal static Bitmap GetImage() => Resources2.CfButtonA; }
	internal static class InstanceHolder051 { internal static Bitmap GetImage() => Resources2.CfButtonB; }
	internal static class SingletonHolder037 { internal static Bitmap Get() => Resources2.SkinIcon01; }
	internal static class SingletonHolder081 { internal static Bitmap Get() => Resources2.SkinIcon02; }
	internal static class InstanceHolder038 { internal static Bitmap Get() => Resources2.SkinIcon03; }
	internal static class InstanceHolder142 { internal static Bitmap Get() => Resources2.SkinIcon04; }
	internal static class InstanceHolder68 { internal static Bitmap Get() => Resources2.SkinIcon05; }
	internal static class SingletonHolder066 { internal static Bitmap Get() => Resources2.SkinIcon06; }
	internal static class InstanceHolder23 { internal static Bitmap Get() => Resources2.EyeIcon01; }
	internal static class SingletonHolder098 { internal static Bitmap Get() => Resources2.EyeIcon02; }
	internal static class HairStyleImage2 { internal static Bitmap Get() => Resources2.EyeIcon03; }
	internal static class InstanceHolder60 { internal static Bitmap Get() => Resources2.EyeIcon04; }
	internal static class HairStyleImage4 { internal static Bitmap Get() => Resources2.EyeIcon05; }
	internal static class SingletonHolder004 { internal static Bitmap Get() => Resources2.EyeIcon06; }
	internal static class InstanceHolder001 { internal static Bitmap Get() => Resources2.EyeIcon07; }
	internal static class InstanceHolder0312 { internal static Bitmap Get() => Resources2.EyeIcon08; }
	internal static class InstanceHolder1362 { internal static Bitmap Get() => Resources2.EyeIcon09; }
	internal static class InstanceHolder100 { internal static Bitmap Get() => Resources2.EyeIcon10; }
	internal static class SingletonHolder042 { internal static Bitmap Get() => Resources2.EyeIcon11; }
}
