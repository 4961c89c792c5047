// Namespaces that the files name only in using directives.
namespace HappyPong.StateMachine { }
namespace HappyPong.ExtraClasses { }
namespace HappyPong.PelteRex.UI { }
namespace Happy_Pong { }
