// Stand-in for the TouchScript namespace, which FirstRoom.cs and Kitchen.cs name in a using and
// never use.
namespace TouchScript.Gestures.TransformGestures
{
}
