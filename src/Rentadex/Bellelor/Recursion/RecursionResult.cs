/*
 * Holds either a finished result or a set of argument values, and HasResult tells which of the two
 * is meaningful. Sixteen classes cover one to sixteen arguments, and each derives from the class
 * with one argument fewer, so an instance of any arity can also be read as every smaller arity.
 * Every public constructor chains into a protected one that takes all values plus the flag. That
 * constructor passes the shared values to its base and stores only its own last argument. All
 * properties are get-only, so an instance never changes after construction.
 */
using System;

namespace Rentadex.Bellelor.Recursion
{
  /// <summary>
  /// Root of the chain: it alone stores Argument1, Result and HasResult, and every larger arity
  /// reaches these through its base constructor call.
  /// </summary>
  public class RecursionResult<TArgument1, TResult>
  {
    /// <summary>
    /// Result form: Argument1 becomes default (0 for int, null for a reference type) and HasResult
    /// becomes true. If TArgument1 and TResult are the same type, a single value matches both
    /// public constructors and the call does not compile, so that pairing is unusable at this
    /// arity.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), result, true)
    {
    }

    /// <summary>
    /// Argument form: Result is left at default, so a caller must test HasResult rather than
    /// compare Result with default; a real result of 0 or null would look the same.
    /// </summary>
    public RecursionResult(TArgument1 argument1) : this(argument1, default(TResult), false)
    {
    }

    /// <summary>
    /// Only constructor that writes these properties; being protected, it lets derived arities
    /// forward an explicit flag, while outside callers must pick one of the two public forms.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TResult result, bool hasResult)
    {
      Argument1 = argument1;
      Result = result;
      // The flag comes only from the fixed true or false of the public constructors and is never
      // inferred from the values.
      HasResult = hasResult;
    }

    /// <summary>
    /// In the result form this holds default(TArgument1), not a value the caller chose.
    /// </summary>
    public TArgument1 Argument1 { get; }

    /// <summary>
    /// Meaningful only when HasResult is true; otherwise it is default(TResult).
    /// </summary>
    public TResult Result { get; }

    public Boolean HasResult { get; }
  }


  /// <summary>
  /// Two-argument form that adds Argument2 and relies on the root for Argument1, Result and the
  /// flag. Example: new RecursionResult&lt;int, string, bool&gt;(3, "a") gives Argument1 3,
  /// Argument2 "a", Result false and HasResult false.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TResult> : RecursionResult<TArgument1, TResult>
  {    
    /// <summary>
    /// new RecursionResult&lt;int, string, bool&gt;(true) gives Argument1 0, Argument2 null, Result
    /// true and HasResult true. The parameter counts differ from the argument form, so no choice of
    /// types makes the two public constructors clash.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), result, true)
    {
    }

    /// <summary>
    /// Sends default(TResult) and false down the chain; the base receives argument1 but never
    /// argument2.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2) : this(argument1, argument2, default(TResult), false)
    {
    }

    /// <summary>
    /// Leaves argument2 out of the base call because the base has no slot for it, so it is kept in
    /// this layer instead.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TResult result, bool hasResult) : base(argument1, result, hasResult)
    {
      Argument2 = argument2;
    }

    /// <summary>
    /// Readable only through a reference typed as this class or a larger arity; a reference typed
    /// as the root exposes just Argument1.
    /// </summary>
    public TArgument2 Argument2 { get; }
  }


  /// <summary>
  /// Three arguments. Constructing one runs three constructor bodies, root first, then the
  /// two-argument layer, then this one, and each body assigns its own property.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TResult> : RecursionResult<TArgument1, TArgument2, TResult>
  {    
    /// <summary>
    /// Passes three defaults for the arguments, and each of them lands in a different layer of the
    /// chain.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), result, true)
    {
    }

    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) : this(argument1, argument2, argument3, default(TResult), false)
    {
    }

    /// <summary>
    /// argument3 stops here, while the first two arguments and the result continue to the
    /// two-argument layer.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TResult result, bool hasResult) : base(argument1, argument2, result, hasResult)
    {
      // Runs after both base layers have already assigned Argument1, Argument2, Result and
      // HasResult.
      Argument3 = argument3;
    }

    public TArgument3 Argument3 { get; }
  }


  /// <summary>
  /// Four arguments. An instance can be handed to code expecting the three-, two- or one-argument
  /// form, and that code cannot see Argument4.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TResult>
  {    
    /// <summary>
    /// With reference-type arguments the result form leaves all four null; with value types they
    /// hold zero-like defaults that look the same as a real argument of that value.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), result, true)
    {
    }

    /// <summary>
    /// HasResult false marks these four values as the meaningful content.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4) : this(argument1, argument2, argument3, argument4, default(TResult), false)
    {
    }

    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TResult result, bool hasResult) : base(argument1, argument2, argument3, result, hasResult)
    {
      // Only Argument4 is stored in this layer.
      Argument4 = argument4;
    }

    public TArgument4 Argument4 { get; }
  }


  /// <summary>
  /// Five arguments. Example: new RecursionResult&lt;int, int, int, int, int, long&gt;(1, 2, 3, 4,
  /// 5) stores 1 in the root, 2 to 4 in the middle layers and 5 here, with Result 0L and HasResult
  /// false.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TResult>
  {    
    /// <summary>
    /// new RecursionResult&lt;int, int, int, int, int, long&gt;(9L) gives HasResult true, Result 9
    /// and all five arguments 0.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), result, true)
    {
    }

    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5) : this(argument1, argument2, argument3, argument4, argument5, default(TResult), false)
    {
    }

    /// <summary>
    /// Forwards the first four arguments, the result and the flag in the base's parameter order.
    /// When several argument types are equal, a reordering here still compiles but puts values into
    /// the wrong properties.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, result, hasResult)
    {
      Argument5 = argument5;
    }

    public TArgument5 Argument5 { get; }
  }


  /// <summary>
  /// Six arguments; the number of layers equals the arity, so the six properties are spread over
  /// six classes.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult>
  {    
    /// <summary>
    /// Creates six defaults here; the result passes through every layer untouched until the root
    /// stores it.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), result, true)
    {
    }

    /// <summary>
    /// Argument form, ending the chain call with default(TResult) and false.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6) : this(argument1, argument2, argument3, argument4, argument5, argument6, default(TResult), false)
    {
    }

    /// <summary>
    /// Takes off argument6 and hands the remaining five arguments, the result and the flag to the
    /// five-argument layer.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, result, hasResult)
    {
      Argument6 = argument6;
    }

    public TArgument6 Argument6 { get; }
  }


  /// <summary>
  /// Seven arguments. Building one runs the public constructor that starts the chain plus seven
  /// protected constructors, one per layer.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult>
  {    
    /// <summary>
    /// At this arity, HasResult becomes true only through this constructor.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), result, true)
    {
    }

    /// <summary>
    /// All seven values are passed through as given; none of them is checked for null.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, default(TResult), false)
    {
    }

    /// <summary>
    /// Keeps argument7 and hands the first six on, so each argument is stored exactly once along
    /// the chain.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, result, hasResult)
    {
      Argument7 = argument7;
    }

    public TArgument7 Argument7 { get; }
  }


  /// <summary>
  /// Eight arguments. TResult is part of the type, so two instances with the same eight argument
  /// types but different result types belong to unrelated classes.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult>
  {    
    /// <summary>
    /// Result form. The eight defaults it creates are ordinary values, so code that reads the
    /// arguments after HasResult is true gets those defaults rather than an error.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), result, true)
    {
    }

    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, default(TResult), false)
    {
    }

    /// <summary>
    /// argument8 is kept here; the other seven go to the seven-argument layer together with the
    /// result and the flag.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, result, hasResult)
    {
      Argument8 = argument8;
    }

    public TArgument8 Argument8 { get; }
  }


  /// <summary>
  /// Nine arguments. Argument9 is the only property this layer adds, and the rest are inherited
  /// get-only properties.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult>
  {    
    /// <summary>
    /// Sets nine default arguments and HasResult true.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), default(TArgument9), result, true)
    {
    }

    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, default(TResult), false)
    {
    }

    /// <summary>
    /// Keeps argument9 and forwards eight arguments, the result and the flag in their original
    /// order.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, result, hasResult)
    {
      Argument9 = argument9;
    }

    public TArgument9 Argument9 { get; }
  }


  /// <summary>
  /// Ten arguments, with Argument10 held in this layer.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult>
  {    
    /// <summary>
    /// Example with ten int arguments and a string result: passing "done" gives ten zero arguments,
    /// Result "done" and HasResult true.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), default(TArgument9), default(TArgument10), result, true)
    {
    }

    /// <summary>
    /// Passing ten values gives HasResult false, and Result is null when TResult is a reference
    /// type.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, default(TResult), false)
    {
    }

    /// <summary>
    /// Forwards nine arguments and keeps argument10 for this layer.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, result, hasResult)
    {
      Argument10 = argument10;
    }

    public TArgument10 Argument10 { get; }
  }


  /// <summary>
  /// Eleven arguments. Argument11 lives here and the other ten are inherited.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult>
  {    
    /// <summary>
    /// Result form with eleven default arguments and HasResult true.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), default(TArgument9), default(TArgument10), default(TArgument11), result, true)
    {
    }

    /// <summary>
    /// Argument form; Result stays default(TResult) and HasResult stays false.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, default(TResult), false)
    {
    }

    /// <summary>
    /// Forwards ten arguments, the result and the flag; argument11 stays in this layer.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, result, hasResult)
    {
      Argument11 = argument11;
    }

    public TArgument11 Argument11 { get; }
  }


  /// <summary>
  /// Twelve arguments; only Argument12 is stored in this layer.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult>
  {    
    /// <summary>
    /// Twelve defaults go down the chain along with the result and true.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), default(TArgument9), default(TArgument10), default(TArgument11), default(TArgument12), result, true)
    {
    }

    /// <summary>
    /// Twelve values go down the chain along with default(TResult) and false.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, default(TResult), false)
    {
    }

    /// <summary>
    /// Hands eleven arguments to the eleven-argument layer and keeps argument12.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, result, hasResult)
    {
      Argument12 = argument12;
    }

    public TArgument12 Argument12 { get; }
  }


  /// <summary>
  /// Thirteen arguments. Argument13 is the new property here, and the chain below it holds the
  /// other twelve.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult>
  {    
    /// <summary>
    /// Result form: thirteen defaults, the result and true.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), default(TArgument9), default(TArgument10), default(TArgument11), default(TArgument12), default(TArgument13), result, true)
    {
    }

    /// <summary>
    /// Argument form: thirteen values, default(TResult) and false.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, default(TResult), false)
    {
    }

    /// <summary>
    /// Keeps argument13 and forwards the other twelve in order.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, result, hasResult)
    {
      Argument13 = argument13;
    }

    public TArgument13 Argument13 { get; }
  }


  /// <summary>
  /// Fourteen arguments; one instance spans fourteen class layers.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult>
  {    
    /// <summary>
    /// Result form with fourteen default arguments.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), default(TArgument9), default(TArgument10), default(TArgument11), default(TArgument12), default(TArgument13), default(TArgument14), result, true)
    {
    }

    /// <summary>
    /// Argument form; the result slot is filled with default(TResult).
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, default(TResult), false)
    {
    }

    /// <summary>
    /// Forwards thirteen arguments, the result and the flag, and keeps argument14.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, result, hasResult)
    {
      Argument14 = argument14;
    }

    public TArgument14 Argument14 { get; }
  }


  /// <summary>
  /// Fifteen arguments; this layer stores Argument15 only.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult>
  {    
    /// <summary>
    /// Result form: fifteen defaults and HasResult true.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), default(TArgument9), default(TArgument10), default(TArgument11), default(TArgument12), default(TArgument13), default(TArgument14), default(TArgument15), result, true)
    {
    }

    /// <summary>
    /// Argument form: fifteen values and HasResult false.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14, TArgument15 argument15) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, default(TResult), false)
    {
    }

    /// <summary>
    /// Passes the first fourteen arguments to its base and keeps argument15.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14, TArgument15 argument15, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, result, hasResult)
    {
      Argument15 = argument15;
    }

    public TArgument15 Argument15 { get; }
  }
  

  /// <summary>
  /// Sixteen arguments. Building one runs sixteen protected constructor bodies, starting at the
  /// root.
  /// </summary>
  public class RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TResult> : RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult>
  {    
    /// <summary>
    /// Result form: sixteen default arguments, the given result and true.
    /// </summary>
    public RecursionResult(TResult result) : this(default(TArgument1), default(TArgument2), default(TArgument3), default(TArgument4), default(TArgument5), default(TArgument6), default(TArgument7), default(TArgument8), default(TArgument9), default(TArgument10), default(TArgument11), default(TArgument12), default(TArgument13), default(TArgument14), default(TArgument15), default(TArgument16), result, true)
    {
    }

    /// <summary>
    /// Argument form: sixteen values, default(TResult) and false.
    /// </summary>
    public RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14, TArgument15 argument15, TArgument16 argument16) : this(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16, default(TResult), false)
    {
    }

    /// <summary>
    /// Forwards fifteen arguments, the result and the flag to the fifteen-argument layer and keeps
    /// argument16.
    /// </summary>
    protected RecursionResult(TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14, TArgument15 argument15, TArgument16 argument16, TResult result, bool hasResult) : base(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, result, hasResult)
    {
      Argument16 = argument16;
    }

    /// <summary>
    /// Set once by the protected constructor and never changed afterwards.
    /// </summary>
    public TArgument16 Argument16 { get; }
  }
}
