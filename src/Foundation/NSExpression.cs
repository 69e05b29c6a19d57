using UnityEngine;
using System.Collections.Generic;
using System.Runtime.InteropServices;
using TELREVIK.iOS.Native.Internals;

namespace TELREVIK.iOS.Native.Foundation
{
	/// <summary>
	/// A factory object that instantiates an expression tree used to retrieve a dependent value from an object.
	/// </summary>
	public class NSExpression : NSObject
	{
		// static constructor registers classes with corefoundation
		static NSExpression () 
		{ 
			// Reading _CoreInit._initialized forces its type to initialize before any NSExpression
			// member runs; the empty body is intended, only the access matters.
			if(_CoreInit._initialized)
			{
			}
		}

		// create obj-c object and let runtime create object
		public NSExpression (_IosBaseClass._NewHelper helper) : base(helper) { }

		// create u3d object and point to existing obj-c object
		public NSExpression (_IosBaseClass._NewHelper helper, string uuid) : base(helper) {
			_Init("NSExpression", uuid);
		}

		public NSExpression () : base(_IosBaseClass._newHelper)
		{
			// Native side returns an identifier for the new object; null or empty means allocation
			// failed, and the wrapper is then left with a null _uuid instead of throwing.
			string uuid = _IosBaseClass.UP_NSObject_alloc_init("NSExpression");
			if (uuid != null && uuid.Length > 0) _Init("NSExpression", uuid);
			else _uuid = null;
		}


		/// <summary>
		/// Flag indicating whether the NSExpression class is available
		/// </summary>
		public static bool ClassExists
		{
			// Availability is probed through the "init" selector, so this is true whenever the
			// class is registered with the runtime.
			get {return InstancesRespondToSelector("init");}
		}

		//---------------------------------------------------------------------
		// instance constructors
		//---------------------------------------------------------------------

		public NSExpression (NSExpressionType type) : base(_IosBaseClass._newHelper)
		{
			// The enum is passed as its unsigned value, so NSExpressionType members must match the
			// native constants one to one.
			string uuid = UP_NSExpression_alloc_initWithExpressionType_("NSExpression", (uint)type);
			if (uuid != null && uuid.Length > 0) _Init("NSExpression", uuid);
			else _uuid = null;
		}


		/// <summary>
		/// Asks the native runtime whether instances of NSExpression answer the named selector;
		/// subclasses hide this with their own class name.
		/// </summary>
		public static bool InstancesRespondToSelector (string selectorName) 
		{ 
			return UP_NSObject_instancesRespondToSelector("NSExpression", selectorName); 
		}

		//---------------------------------------------------------------------
		// methods
		//---------------------------------------------------------------------

		public static NSExpression Expression (object[] subexpressions) { 
			// The whole array is serialized into one string for the native call, so each element
			// must be something _Serializer can encode.
			string uuid = UP_NSExpression_expressionForAggregate_( _Serializer._Serialize(subexpressions) );
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}


		/// <summary>
		/// block(evaluatedObject: context:) - block takes 3 args: (id evalutatedObject, NSArray *expressions, NSMutableDictionary *context) and returns an object
		/// </summary>
		public static NSExpression Expression (System.Func<object, object[], Dictionary<object, object>, object> block, object[] arguments) {
			// A null block is sent as an empty string rather than a callback key; otherwise the
			// delegate is registered in _CallbackCache and native code invokes it through the
			// static callback below.
			string uuid = UP_NSExpression_expressionForBlock_arguments_
							( block != null ? 
								_CallbackCache._Add(_expressionForBlock_arguments__block_callback, block, null)
							:""
              				, _Serializer._Serialize(arguments) );
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression;
		}

		/// <summary>
		/// Runs when native code evaluates the block expression. The args dictionary must hold
		/// "evaluatedObject", "expressions" and "context", or the indexer throws
		/// KeyNotFoundException.
		/// </summary>
		static object _expressionForBlock_arguments__block_callback(System.Delegate _callbackGeneric, Dictionary<string, object> args)
		{
			System.Func<object, object[], Dictionary<object, object>, object> callback = _callbackGeneric as System.Func<object, object[], Dictionary<object, object>, object>;
			object obj = _Serializer._Deserialize(args["evaluatedObject"]);
			// The "as" casts give null when the deserialized value is not an array or dictionary,
			// so the user block can receive null arguments.
			object[] expressions = _Serializer._Deserialize(args["expressions"]) as object[];
			Dictionary<object, object> context = _Serializer._Deserialize(args["context"]) as Dictionary<object, object>;
			// The block's result is serialized back to a string because only strings cross to
			// native code.
			return _Serializer._Serialize(callback(obj, expressions, context));
		}

		/// <summary>
		/// Creates and returns an expression that always evaluates to a given constant.
		/// </summary>
		public static NSExpression Expression (object obj) { 
			// Null or any serializable value is passed through _Serializer; the result comes back
			// as a native object identifier, which _ObjectCache turns into a wrapper.
			string uuid = UP_NSExpression_expressionForConstantValue_( _Serializer._Serialize(obj) );
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// Creates and returns an expression that always evaluates to the evaluated object.
		/// </summary>
		public static NSExpression Expression () { 
			string uuid = UP_NSExpression_expressionForEvaluatedObject( );
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// Creates and returns an expression that calls a given method with the given arguments.
		/// </summary>
		public static NSExpression ExpressionForFunction (string name, object[] parameters) { 
			string uuid = UP_NSExpression_expressionForFunction_arguments_(name, _Serializer._Serialize(parameters) );
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// Creates and returns an expression for the intersection of two sets.
		/// The expression’s constantValue is expected to be an NSSet. 
		/// The expression’s collection must also be an NSSet.
		/// </summary>
		public static NSExpression ExpressionForIntersectSet (NSExpression left, NSExpression right) { 
			// A null operand becomes an empty identifier; what native code does with it is decided
			// there.
			string uuid = UP_NSExpression_expressionForIntersectSet_with_(
			              	left != null ? left.Uuid : "", right != null ? right.Uuid : ""
			              	);
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// Creates and returns an expression that represents a key path.
		/// The first segment of the key path is understood to be a property of the NSPredicate evaluation receiver.
		/// </summary>
		public static NSExpression ExpressionForKeyPath (string keyPath) { 
			string uuid = UP_NSExpression_expressionForKeyPath_(keyPath);
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// 	Creates and returns an expression for the minus of two sets.
		/// The expression’s constantValue is expected to be an NSSet. The expression’s collection must also be an NSSet.
		/// </summary>
		public static NSExpression ExpressionForMinusSet (NSExpression left, NSExpression right) { 
			string uuid = UP_NSExpression_expressionForMinusSet_with_(
			              	left != null ? left.Uuid : "", right != null ? right.Uuid : ""
			              	);
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// Creates and returns an expression that filters a collection using a subquery with the given iterator variable and predicate.
		/// </summary>
		public static NSExpression Expression (NSExpression expression, string variable, object predicate) { 
			// The predicate argument is serialized like any other object, so an NSPredicate
			// wrapper or a format value both go through _Serializer.
			string uuid = UP_NSExpression_expressionForSubquery_usingIteratorVariable_predicate_(expression != null ? expression.Uuid : "", 
			                                                                                     variable, 
			                                                                                     _Serializer._Serialize(predicate)
			                                                                                     );
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// Creates and returns an expression for the union of two sets.
		/// The expression’s constantValue is expected to be an NSSet.
		/// The expression’s collection must also be an NSSet.
		/// </summary>
		public static NSExpression ExpressionForUnionSet (NSExpression left, NSExpression right) { 
			string uuid = UP_NSExpression_expressionForUnionSet_with_(left != null ? left.Uuid : "", right != null ? right.Uuid : "");
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// Creates and returns an NSExpression object that represents a variable.
		/// This variable will be evaluated by looking up the variable name in the variables dictionary of the context object passed to expressionValueWithObject:context: or another instance method that takes a context.
		/// </summary>
		public static NSExpression ExpressionForVariable (string aString) { 
			string uuid = UP_NSExpression_expressionForVariable_( aString );
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}

		/// <summary>
		/// 	Returns an NSExpression object constructed by applying the specified arguments to the format template.
		///		See: http://developer.apple.com/library/ios/#documentation/Cocoa/Conceptual/Predicates/Articles/pFormat.html Details Section "Predicate Format String Syntax"
		/// </summary>
		public static NSExpression ExpressionWithFormat (string expressionFormat, object[] arguments) { 
			// Arguments are serialized as one array and matched in order to the format's
			// placeholders.
			string uuid = UP_NSExpression_expressionWithFormat_argumentArray_(expressionFormat, _Serializer._Serialize(arguments) );
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}


		//---------------------------------------------------------------------
		// instance wrappers
		//---------------------------------------------------------------------

		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForAggregate_(string subexpressions);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForBlock_arguments_(string block, string arguments);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForConstantValue_(string obj);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForEvaluatedObject();
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForFunction_arguments_(string name, string parameters);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForIntersectSet_with_(string left, string right);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForKeyPath_(string keyPath);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForMinusSet_with_(string left, string right);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForSubquery_usingIteratorVariable_predicate_(string expression, string variable, string predicate);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForUnionSet_with_(string left, string right);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionForVariable_(string aString);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionWithFormat_argumentArray_(string expressionFormat, string arguments);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_arguments(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_collection(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_constantValue(string objUuid);
		[DllImport("__Internal")]
		protected static extern uint UP_NSExpression_expressionType(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_expressionValueWithObject_context_(string objUuid, string anObject, string context);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_function(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_alloc_initWithExpressionType_(string className, uint type);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_keyPath(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_leftExpression(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_operand(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_predicate(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_rightExpression(string objUuid);
		[DllImport("__Internal")]
		protected static extern string UP_NSExpression_variable(string objUuid);

		//---------------------------------------------------------------------
		// instance methods
		//---------------------------------------------------------------------

		/// <summary>
		/// 	Returns an array containing the receiver’s arguments.
		/// </summary>
		public virtual object[] Arguments () { return _Serializer._Deserialize( UP_NSExpression_arguments(Uuid) ) as object[]; }


		/// <summary>
		/// 	Returns a collection containing the constant value of the receiver.
		/// </summary>
		public virtual object Collection () { return _Serializer._Deserialize( UP_NSExpression_collection(Uuid) ); }


		/// <summary>
		/// 	Returns the constant value of the receiver.
		/// </summary>
		public virtual object ConstantValue () { return _Serializer._Deserialize( UP_NSExpression_constantValue(Uuid) ); }


		/// <summary>
		/// 	Returns the expression type of the receiver.
		///		See: http://developer.apple.com/library/ios/#documentation/Foundation/Reference/NSExpressionClassReference/NSExpression.html#//apple_ref/occ/instp/NSExpression/expressionType
		/// </summary>
		public virtual NSExpressionType ExpressionType () { 
			// The native unsigned value is cast straight to the enum; unknown values produce an
			// undefined enum member without error.
			return (NSExpressionType)UP_NSExpression_expressionType(Uuid);
		}

		/// <summary>
		/// 	Returns a new value resulting from evaluating the receiver with a given object and variables dictionary.
		/// </summary>
		public virtual object ExpressionValue (object anObject, Dictionary<object, object> context) {
			// Both the object and the context dictionary are serialized; the evaluated value comes
			// back serialized too, as for ConstantValue.
			string value = UP_NSExpression_expressionValueWithObject_context_(Uuid, 
			                                                                 _Serializer._Serialize(anObject), 
			                                                                 _Serializer._Serialize(context)
			                                                                 );
			return _Serializer._Deserialize(value); 
		}

		/// <summary>
		/// 	Returns the name of the method the receiver represents.
		/// </summary>
		public virtual string Function () { return UP_NSExpression_function(Uuid); }


		/// <summary>
		/// 	Returns the key path represented by the receiver.
		/// </summary>
		public virtual string KeyPath () { return UP_NSExpression_keyPath(Uuid); }


		/// <summary>
		/// 	Returns the left-side operand of the receiver.
		/// </summary>
		public virtual NSExpression LeftExpression () { 
			string uuid = UP_NSExpression_leftExpression(Uuid);
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}


		/// <summary>
		/// 	Returns the operand of the receiver.
		/// </summary>
		public virtual NSExpression Operand () { 
			string uuid = UP_NSExpression_operand(Uuid);
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}


		/// <summary>
		/// 	Returns the NSPredicate instance represented by the receiver.
		/// </summary>
		public virtual NSPredicate Predicate () { 
			// Wrapped as NSPredicate, not NSExpression, so the cache creates the matching managed
			// type.
			string uuid = UP_NSExpression_predicate(Uuid);
			return _ObjectCache._Create(typeof(NSPredicate), uuid) as NSPredicate; 
		}


		/// <summary>
		/// Returns the right-side operand of the receiver.
		/// </summary>
		public virtual NSExpression RightExpression () { 
			string uuid = UP_NSExpression_rightExpression(Uuid);
			return _ObjectCache._Create(typeof(NSExpression), uuid) as NSExpression; 
		}


		/// <summary>
		/// 	Returns the name of the variable the receiver represents.
		/// </summary>
		public virtual string Variable () { return UP_NSExpression_variable(Uuid); }


	} // NSExpression

}
