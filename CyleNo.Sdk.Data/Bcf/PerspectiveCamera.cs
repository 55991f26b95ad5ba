using System;
using CyleNo.Sdk.Data.TenantDto;

namespace CyleNo.Sdk.Data.Bcf
{
    /// <summary>
    /// A BCF perspective camera: view point, direction, up vector and field of view.
    /// </summary>
    public class PerspectiveCamera : DtoBcfApiPerspectiveCamera
    {
    }

    /// <summary>
    /// Converts between the viewer's scene camera (position, target, fov) and a BCF camera.
    /// </summary>
    public static class CameraBuilder
    {
        public static PerspectiveCamera CreatePerspectiveCameraFromDtoSceneCamera(DtoSceneCamera camera)
        {
            var position = Point(camera.Position);
            var target = Point(camera.Target);
            var direction = new DtoBcfApiPointDirection { X = target.X - position.X, Y = target.Y - position.Y, Z = target.Z - position.Z };
            var length = Math.Sqrt(direction.X * direction.X + direction.Y * direction.Y + direction.Z * direction.Z);
            if (length > 0)
            {
                direction.X /= length;
                direction.Y /= length;
                direction.Z /= length;
            }

            return new PerspectiveCamera
            {
                CameraViewPoint = position,
                CameraDirection = direction,
                CameraUpVector = new DtoBcfApiPointDirection { Z = 1 },
                FieldOfView = camera.Fov
            };
        }

        /// <summary>
        /// The target is placed one unit along the camera direction.
        /// </summary>
        public static DtoSceneCamera CreateDtoSceneCameraFromPerspectiveCamera(PerspectiveCamera camera)
        {
            var scene = new DtoSceneCamera();
            scene.InitializeValues();
            scene.Fov = camera.FieldOfView;
            var p = camera.CameraViewPoint ?? new DtoBcfApiPointDirection();
            var d = camera.CameraDirection ?? new DtoBcfApiPointDirection();
            scene.Position = new[] { p.X, p.Y, p.Z };
            scene.Target = new[] { p.X + d.X, p.Y + d.Y, p.Z + d.Z };
            return scene;
        }

        private static DtoBcfApiPointDirection Point(double[] values)
        {
            return values == null || values.Length < 3 ? new DtoBcfApiPointDirection() : new DtoBcfApiPointDirection { X = values[0], Y = values[1], Z = values[2] };
        }
    }
}
