/*
 * Evaluates a tail-recursive function as a loop. The caller supplies starting values, an exit
 * test, a result selector and one optional transformer per argument. On each pass the exit test is
 * checked on the current values. If it fails, every transformer computes its slot's next value
 * from those same values; if it passes, the selector turns them into the answer. The values travel
 * between passes inside a RecursionResult record that the loop replaces each time and checks
 * through HasResult, so stack depth stays fixed however many passes run.
 */
using System;

namespace Rentadex.Bellelor.Recursion
{
    /// <summary>
    /// Holds no fields, so each Recurse call keeps its state in its own locals and in the step
    /// closure. Calls on different threads share nothing except what the caller's own delegates
    /// share. Every overload takes its parameters in the same order: all starting values, then
    /// exitConditional, then resultSelector, then one transformer per slot in slot order.
    /// </summary>
    public static class TailCallEliminator
    {
        #region  Methods

        #region  Recurse

        /// <summary>
        /// Single-argument form. Example: start at 40, exit when the value is odd, select the value
        /// itself, and use transformer x / 2. 40 fails the test and becomes 20, then 10, then 5. 5
        /// passes, so 5 is returned after three continuing passes and four exit checks. Starting at
        /// 7 instead, the first check passes and the transformer never runs.
        /// </summary>
        public static TResult Recurse<TArgument1, TResult>
        (
            TArgument1 initialArgument1,
            Func<TArgument1, bool> exitConditional,
            Func<TArgument1, TResult> resultSelector,
            Func<TArgument1, TArgument1> argumentPreRecursionTransformer1
        )
        {
            // One pass of the recursion. It is built once per call and reused on every pass, and
            // it captures the caller's delegates so each pass only hands over the current
            // argument. It returns either a record holding the next argument or a record holding
            // the answer. It never calls itself, which is what keeps the stack flat.
            Func<TArgument1, RecursionResult<TArgument1, TResult>> step = (TArgument1 argument1) =>
            {
                // The exit test sees the argument before any transformation, so the value that
                // satisfies it is exactly the value passed to resultSelector. There is no null
                // check on exitConditional: a null delegate throws NullReferenceException on the
                // very first pass.
                if (!exitConditional(argument1))
                {
                    // Continue branch: the record carries only the next argument. A null
                    // transformer passes the argument through unchanged. With a pure exit test,
                    // the test then gives the same answer on every pass, and the loop never ends
                    // unless the test passed at the start.
                    return new RecursionResult<TArgument1, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1)
                    );
                }

                // Exit branch: resultSelector runs exactly once per call, on the final argument,
                // and its value is what Recurse returns. Exceptions from it, as from the other
                // delegates, are not caught here and leave Recurse directly.
                return new RecursionResult<TArgument1, TResult>
                (
                    resultSelector(argument1)
                );
            };

            // Seed record holding only the starting argument. Its HasResult is never read, because
            // the do-while runs the first step before checking the condition. The exit test
            // therefore always sees the initial value first.
            RecursionResult<TArgument1, TResult> result = new RecursionResult<TArgument1, TResult>
            (
                initialArgument1
            );

            // A do-while rather than a while: the seed only carries the starting argument, so at
            // least one step must run before there is anything to test. In the halving example
            // this first pass turns 40 into 20.
            do
            {
                // Each pass replaces the record with the step's output; the step then reads its
                // argument from the record just produced. Only one step call is on the stack at a
                // time, however many passes run.
                result = step(result.Argument1);
            }
            while (!result.HasResult);

            // Reached once the loop sees HasResult set. The record read here is the one the last
            // step returned, which in the exit branch was built around resultSelector's value: 5
            // in the halving example.
            return result.Result;
        }

        /// <summary>
        /// Two-argument form, enough for an accumulator. Factorial example: start at (5, 1), exit
        /// when the first value is at most 1, select the second, and use transformers n - 1 and acc
        /// * n. The passes give (4, 5), (3, 20), (2, 60) and (1, 120). The test then passes and 120
        /// is returned.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            Func<TArgument1, TArgument2, bool> exitConditional,
            Func<TArgument1, TArgument2, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument2> argumentPreRecursionTransformer2
        )
        {
            // Step for two arguments. It receives the pair held by the previous record and returns
            // either the next pair or the answer. Both values travel together in one record, so a
            // slot with no transformer is still carried along on every pass.
            Func<TArgument1, TArgument2, RecursionResult<TArgument1, TArgument2, TResult>> step = (TArgument1 argument1, TArgument2 argument2) =>
            {
                // Both arguments reach the exit test, so it may depend on either. In the factorial
                // example only the first is inspected while the accumulator rides along.
                if (!exitConditional(argument1, argument2))
                {
                    // Both transformers read the same pre-step pair. In the factorial pass from
                    // (5, 1), the second transformer computes 1 * 5 from the old 5, not from the
                    // new 4 the first transformer just produced. Passing null for either
                    // transformer keeps that slot fixed.
                    return new RecursionResult<TArgument1, TArgument2, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2)
                    );
                }

                // On exit the pair is not transformed again. In the factorial example the selector
                // sees (1, 120) and returns 120, not a further product.
                return new RecursionResult<TArgument1, TArgument2, TResult>
                (
                    resultSelector(argument1, argument2)
                );
            };

            // Seeds the record with both starting values. At least one step still runs before
            // HasResult is consulted, so a start of (1, 1) returns 1 after one exit check and no
            // transformer calls.
            RecursionResult<TArgument1, TArgument2, TResult> result = new RecursionResult<TArgument1, TArgument2, TResult>
            (
                initialArgument1, initialArgument2
            );

            // Loops until a step returns a record whose HasResult is true. There is no iteration
            // limit, so the exit test must eventually pass for the supplied inputs.
            do
            {
                // Unpacks the two values of the last record into the next step. In the factorial
                // trace this runs five times: four continuing passes and the final pass that calls
                // the selector.
                result = step(result.Argument1, result.Argument2);
            }
            while (!result.HasResult);

            // Returns the selector's value carried by the final record. The intermediate pairs,
            // such as (3, 20) above, are not kept anywhere.
            return result.Result;
        }

        /// <summary>
        /// Three-argument form. Fibonacci with a counter: start at (5, 0, 1), exit when the counter
        /// is 0, select the second value, and use transformers n - 1, b and a + b. The values go
        /// (4, 1, 1), (3, 1, 2), (2, 2, 3), (1, 3, 5), (0, 5, 8), and 5 is returned.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            Func<TArgument1, TArgument2, TArgument3, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument3> argumentPreRecursionTransformer3
        )
        {
            // Step taking three current values. It holds no state of its own between passes, so
            // everything the next pass needs must be in the three arguments it returns.
            Func<TArgument1, TArgument2, TArgument3, RecursionResult<TArgument1, TArgument2, TArgument3, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3) =>
            {
                // Checked first on every pass, including the first one with the seed values. With
                // a counter of 0 at the start, the Fibonacci example returns 0 at once without any
                // transformer call.
                if (!exitConditional(argument1, argument2, argument3))
                {
                    // The three transformers are evaluated in order, first to third, each on the
                    // unchanged old triple. In the Fibonacci pass from (1, 3, 5), the third gives
                    // 3 + 5 = 8 even though the second has already produced 5 for the new middle
                    // slot.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3)
                    );
                }

                // The selector receives the full triple and may use any of its values. The
                // Fibonacci example ignores the counter and the third value and returns the middle
                // one.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TResult>
                (
                    resultSelector(argument1, argument2, argument3)
                );
            };

            // Starting record with the three initial values. Recurse builds it itself, unlike the
            // records returned by the step, and the first pass consumes it.
            RecursionResult<TArgument1, TArgument2, TArgument3, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3
            );

            // One pass per recursion level. A call needing k continuing passes makes k + 1 exit
            // checks, k calls to each non-null transformer and one selector call. The Fibonacci
            // example has k = 5.
            do
            {
                // Feeds the three stored values into the step. In the Fibonacci trace six passes
                // run before HasResult ends the loop.
                result = step(result.Argument1, result.Argument2, result.Argument3);
            }
            while (!result.HasResult);

            // Returns the selector's result from the final pass as is; the record around it is not
            // reused.
            return result.Result;
        }

        /// <summary>
        /// Four-argument form. Euclid's algorithm with a step counter and a fixed label: start at
        /// (48, 18, 0, L), exit when the second value is 0, and use transformers b, a % b, c + 1
        /// and null. The values go (18, 12, 1, L), (12, 6, 2, L), (6, 0, 3, L). The selector then
        /// sees divisor 6 after three passes.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument4> argumentPreRecursionTransformer4
        )
        {
            // Step for four values. A null transformer lets a slot stay constant, which is how a
            // value such as the label above is threaded through every pass without being
            // recomputed.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4) =>
            {
                // For Euclid the exit test reads only the second value. A 0 there at the start
                // means the selector runs on the initial values with no transformation.
                if (!exitConditional(argument1, argument2, argument3, argument4))
                {
                    // Builds the next four values; with the fourth transformer null, the fourth
                    // slot carries the current value unchanged. In the pass from (48, 18, 0, L), a
                    // % b uses the old 48 and 18 to give 12, while the first slot takes the old
                    // 18.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4)
                    );
                }

                // The final values go straight to the selector. In the Euclid example it can
                // report both the divisor 6 and the count 3 from the same quadruple.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4)
                );
            };

            // Seeds all four starting values; none of the caller's delegates has run yet.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4
            );

            // The loop condition is the only place HasResult is read. A step that never reports it
            // keeps the loop running indefinitely.
            do
            {
                // Passes the four values of the last record to the next step. Four passes run in
                // the Euclid trace.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4);
            }
            while (!result.HasResult);

            // Returns the answer from the last record. The counter and label are not part of it
            // unless the selector puts them there.
            return result.Result;
        }

        /// <summary>
        /// Five-argument form. Summing 1 to 4 with a step size: start at (1, 4, 0, 1, 0) for index,
        /// end, sum, delta and count, and exit when the index exceeds the end. The transformers are
        /// i + delta, null, sum + i, null and k + 1. The passes give (2, 4, 1, 1, 1), (3, 4, 3, 1,
        /// 2), (4, 4, 6, 1, 3), (5, 4, 10, 1, 4), and the selector returns 10.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument5> argumentPreRecursionTransformer5
        )
        {
            // Step for five values. It is the only code that calls the caller's delegates, and it
            // always calls them on the values it was handed.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5) =>
            {
                // Exit check on the five current values. In the range-sum example, 5 > 4 is the
                // first passing case, so the sum of 10 is already complete when the test passes.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5))
                {
                    // Each transformer gets all five current values, so sum + i uses the index
                    // before its increment. From (1, 4, 0, 1, 0) it yields 0 + 1 = 1 while the
                    // first slot becomes 2. Null transformers keep end and delta fixed.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5)
                    );
                }

                // The selector sees the values that satisfied the exit test. In the range-sum
                // example it picks the third value, 10, out of (5, 4, 10, 1, 4).
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5)
                );
            };

            // Starting record for the five values. An empty range, such as index 5 with end 4,
            // passes the test on the first pass and returns sum 0.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5
            );

            // Repeats until HasResult is set. The number of passes is decided entirely by the
            // caller's exit test and transformers; Recurse counts nothing itself.
            do
            {
                // Hands the five values stored in the last record to the step; that record's
                // contents are not used again after this.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5);
            }
            while (!result.HasResult);

            // Returns the final record's Result, which is whatever resultSelector returned on the
            // last pass.
            return result.Result;
        }

        /// <summary>
        /// Six-argument form. Its flow matches the smaller overloads, with each of the six values
        /// updated by its own optional transformer from the same six inputs.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument6> argumentPreRecursionTransformer6
        )
        {
            // Step closure over the six-argument delegates. It returns a new record on every pass
            // and does not touch the one it was given.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6) =>
            {
                // If exitConditional throws, the exception leaves Recurse from here, and no
                // transformer or selector call is made for that pass.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6))
                {
                    // Transformers one to six run in that order within a pass, all on the same six
                    // values. If an argument refers to a mutable object, such as a list that the
                    // first transformer appends to, a later transformer reading that list's count
                    // sees one more item.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6)
                    );
                }

                // Only the exit branch calls resultSelector, and only once, with the six values
                // that ended the recursion.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6)
                );
            };

            // Starting record for the six values. The first pass tests them before any transformer
            // can alter them.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6
            );

            // Each pass replaces the record and keeps no history of earlier values, so the
            // selector can only see the final six.
            do
            {
                // Supplies the six values of the last record to the next step; the stack holds one
                // step call at a time.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6);
            }
            while (!result.HasResult);

            // Returns the selector's value from the record that ended the loop.
            return result.Result;
        }

        /// <summary>
        /// Seven-argument form. Slots without a transformer act as fixed parameters. For instance,
        /// with power-by-squaring in the first three slots (base, exponent, accumulator) and four
        /// fixed slots, (3, 5, 1) goes to (9, 2, 3), then (81, 1, 3), then (6561, 0, 243), and the
        /// selector returns 243.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument7> argumentPreRecursionTransformer7
        )
        {
            // Step over seven values. The same closure instance serves every pass of this call and
            // is discarded when Recurse returns.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7) =>
            {
                // In the squaring example the test is exponent equal to 0, reached at (6561, 0,
                // 243). The four fixed slots still hold their starting values there.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7))
                {
                    // All seven next values come from the current seven. From (3, 5, 1), the
                    // accumulator transformer checks that the old exponent 5 is odd and multiplies
                    // 1 by the old base 3, while the exponent transformer halves that same 5 to 2.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7)
                    );
                }

                // The seven final values go to resultSelector; its return, 243 in the example, is
                // what the caller receives.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7)
                );
            };

            // Builds the starting record from the seven initial values. No delegate is invoked
            // before the loop begins.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7
            );

            // The number of passes is the number of continuing steps plus one: three plus one in
            // the squaring trace.
            do
            {
                // Reads the seven values of the last record into the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7);
            }
            while (!result.HasResult);

            // Returns the final Result from the last record.
            return result.Result;
        }

        /// <summary>
        /// Eight-argument form with the same contract: exitConditional and resultSelector must be
        /// non-null, any transformer may be null, and the exit test must eventually pass.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument8> argumentPreRecursionTransformer8
        )
        {
            // Step over eight values. It captures the caller's delegates themselves, not their
            // results, so delegates that read outside state see that state as it is on each pass.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8) =>
            {
                // Called once per pass. An exit test that also consults outside state, such as a
                // flag set elsewhere, is re-read every time and can end the loop even if the eight
                // values alone would not.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8))
                {
                    // Computes eight next values, each from its own transformer or unchanged when
                    // that transformer is null. With all eight null and a pure exit test, a
                    // failing first check repeats forever, since every pass presents identical
                    // values.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8)
                    );
                }

                // Exit branch for eight values; no transformer runs on this pass.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8)
                );
            };

            // Seed record for the eight starting values, tested on the first pass.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8
            );

            // Runs steps until the returned record reports HasResult.
            do
            {
                // Supplies the eight values held by the last record to the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8);
            }
            while (!result.HasResult);

            // Returns the answer from the final record.
            return result.Result;
        }

        /// <summary>
        /// Nine-argument form. Integer square root by bisection in three slots (low, high, n), with
        /// the rest fixed. From (0, 20, 20) the bounds go (0, 9), (0, 4), (2, 4), (3, 4), (4, 4).
        /// The selector returns the low bound 4 once low reaches high.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            TArgument9 initialArgument9,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument8> argumentPreRecursionTransformer8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument9> argumentPreRecursionTransformer9
        )
        {
            // Step over nine values. Each transformer call is separate, so a quantity two
            // transformers both need, like the midpoint above, has to be computed inside each of
            // them.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9) =>
            {
                // Exit test on nine values. For the bisection it is low >= high, which first holds
                // at (4, 4).
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9))
                {
                    // Each slot's transformer recomputes what it needs from the old values. In the
                    // pass from (2, 4), both the low and high transformers derive the midpoint (2
                    // + 4 + 1) / 2 = 3, see that 9 <= 20, and yield (3, 4).
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9),
                        ( argumentPreRecursionTransformer9 == null ) ? argument9 : argumentPreRecursionTransformer9(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9)
                    );
                }

                // The nine final values go to the selector, which in the bisection example returns
                // the first slot, 4.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9)
                );
            };

            // Seed record with the nine initial values.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8, initialArgument9
            );

            // Six passes run in the bisection trace: five continuing passes and one exit.
            do
            {
                // Passes the nine values stored in the last record to the next step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8, result.Argument9);
            }
            while (!result.HasResult);

            // Returns the selector's value from the final record.
            return result.Result;
        }

        /// <summary>
        /// Ten-argument form. Digit sum in two slots with eight fixed ones: from (1234, 0) the pair
        /// goes (123, 4), (12, 7), (1, 9), (0, 10). The exit test n == 0 then passes and 10 is
        /// returned.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            TArgument9 initialArgument9,
            TArgument10 initialArgument10,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument8> argumentPreRecursionTransformer8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument9> argumentPreRecursionTransformer9,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument10> argumentPreRecursionTransformer10
        )
        {
            // Step over ten values. Values of different types can sit side by side, because each
            // slot has its own type parameter.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10) =>
            {
                // Exit test on ten values. At (0, 10) in the digit-sum example it passes; a
                // starting n of 0 would return the sum 0 on the first pass.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10))
                {
                    // Computes the ten next values. The sum transformer adds the old n % 10 and
                    // the n transformer divides the old n by 10, so from (1234, 0) they give 4 and
                    // 123 without seeing each other's output.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer9 == null ) ? argument9 : argumentPreRecursionTransformer9(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10),
                        ( argumentPreRecursionTransformer10 == null ) ? argument10 : argumentPreRecursionTransformer10(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10)
                    );
                }

                // The ten final values go to the selector, which in the digit-sum example returns
                // the second slot, 10.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10)
                );
            };

            // Seed record for the ten initial values.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8, initialArgument9, initialArgument10
            );

            // Loops while the returned record lacks HasResult; five passes in the digit-sum trace.
            do
            {
                // Passes the ten stored values into the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8, result.Argument9, result.Argument10);
            }
            while (!result.HasResult);

            // Returns the Result of the final record.
            return result.Result;
        }

        /// <summary>
        /// Eleven-argument form. Its call pattern and rules match the other overloads, with eleven
        /// values and eleven optional transformers.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            TArgument9 initialArgument9,
            TArgument10 initialArgument10,
            TArgument11 initialArgument11,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument8> argumentPreRecursionTransformer8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument9> argumentPreRecursionTransformer9,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument10> argumentPreRecursionTransformer10,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument11> argumentPreRecursionTransformer11
        )
        {
            // Step over eleven values. Its output record is the only channel from one pass to the
            // next.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11) =>
            {
                // Exit test over all eleven values. Returning true on the first pass skips every
                // transformer.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11))
                {
                    // If a transformer throws partway through, the record for this pass is never
                    // built and Recurse exits with the exception. Transformers earlier in the list
                    // have already run, so any side effects they had remain.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer9 == null ) ? argument9 : argumentPreRecursionTransformer9(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer10 == null ) ? argument10 : argumentPreRecursionTransformer10(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11),
                        ( argumentPreRecursionTransformer11 == null ) ? argument11 : argumentPreRecursionTransformer11(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11)
                    );
                }

                // Calls the selector with the eleven values that passed the test; no transformer
                // ran for them on this pass.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11)
                );
            };

            // Seed record for the eleven starting values.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8, initialArgument9, initialArgument10, initialArgument11
            );

            // Repeats the step until HasResult is set.
            do
            {
                // Passes the eleven values from the last record to the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8, result.Argument9, result.Argument10, result.Argument11);
            }
            while (!result.HasResult);

            // Returns the final Result.
            return result.Result;
        }

        /// <summary>
        /// Twelve-argument form. Work per call grows with both passes and slots: three continuing
        /// passes with five non-null transformers means four exit checks, fifteen transformer calls
        /// and one selector call.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            TArgument9 initialArgument9,
            TArgument10 initialArgument10,
            TArgument11 initialArgument11,
            TArgument12 initialArgument12,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument8> argumentPreRecursionTransformer8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument9> argumentPreRecursionTransformer9,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument10> argumentPreRecursionTransformer10,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument11> argumentPreRecursionTransformer11,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument12> argumentPreRecursionTransformer12
        )
        {
            // Step over twelve values. One pass costs one exit check plus one call per non-null
            // transformer.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12) =>
            {
                // Exit test on the twelve current values, run before any of them is transformed on
                // this pass.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12))
                {
                    // Computes the twelve next values. A null slot costs only the null test; a
                    // non-null one costs a full twelve-value call on every continuing pass.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer9 == null ) ? argument9 : argumentPreRecursionTransformer9(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer10 == null ) ? argument10 : argumentPreRecursionTransformer10(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer11 == null ) ? argument11 : argumentPreRecursionTransformer11(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12),
                        ( argumentPreRecursionTransformer12 == null ) ? argument12 : argumentPreRecursionTransformer12(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12)
                    );
                }

                // Calls the selector once, with the final twelve values.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12)
                );
            };

            // Seed record for the twelve starting values.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8, initialArgument9, initialArgument10, initialArgument11, initialArgument12
            );

            // The loop runs one pass per step until HasResult is set.
            do
            {
                // Passes the twelve values of the last record into the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8, result.Argument9, result.Argument10, result.Argument11, result.Argument12);
            }
            while (!result.HasResult);

            // Returns the answer carried by the final record.
            return result.Result;
        }

        /// <summary>
        /// Thirteen-argument form. Collatz step count in two slots with the others fixed: from (6,
        /// 0) the pair runs (3, 1), (10, 2), (5, 3), (16, 4), (8, 5), (4, 6), (2, 7), (1, 8). The
        /// test n == 1 then passes and 8 is returned.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            TArgument9 initialArgument9,
            TArgument10 initialArgument10,
            TArgument11 initialArgument11,
            TArgument12 initialArgument12,
            TArgument13 initialArgument13,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument8> argumentPreRecursionTransformer8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument9> argumentPreRecursionTransformer9,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument10> argumentPreRecursionTransformer10,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument11> argumentPreRecursionTransformer11,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument12> argumentPreRecursionTransformer12,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument13> argumentPreRecursionTransformer13
        )
        {
            // Step over thirteen values. The number of passes is not known in advance and depends
            // only on the values and the caller's delegates.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13) =>
            {
                // Exit test on thirteen values. With a start of n = 1, the Collatz example returns
                // 0 immediately.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13))
                {
                    // Computes the thirteen next values. The n transformer picks n / 2 or 3n + 1
                    // from the old n while the counter transformer adds 1, both in the same pass.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer9 == null ) ? argument9 : argumentPreRecursionTransformer9(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer10 == null ) ? argument10 : argumentPreRecursionTransformer10(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer11 == null ) ? argument11 : argumentPreRecursionTransformer11(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer12 == null ) ? argument12 : argumentPreRecursionTransformer12(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13),
                        ( argumentPreRecursionTransformer13 == null ) ? argument13 : argumentPreRecursionTransformer13(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13)
                    );
                }

                // Calls the selector with the thirteen final values; in the Collatz example it
                // returns the counter.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13)
                );
            };

            // Seed record for the thirteen starting values.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8, initialArgument9, initialArgument10, initialArgument11, initialArgument12, initialArgument13
            );

            // Nine passes run in the Collatz trace from 6.
            do
            {
                // Passes the thirteen values from the last record into the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8, result.Argument9, result.Argument10, result.Argument11, result.Argument12, result.Argument13);
            }
            while (!result.HasResult);

            // Returns the final Result.
            return result.Result;
        }

        /// <summary>
        /// Fourteen-argument form. Each slot's next value can depend on every current slot, which
        /// lets slots exchange values within one pass.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            TArgument9 initialArgument9,
            TArgument10 initialArgument10,
            TArgument11 initialArgument11,
            TArgument12 initialArgument12,
            TArgument13 initialArgument13,
            TArgument14 initialArgument14,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument8> argumentPreRecursionTransformer8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument9> argumentPreRecursionTransformer9,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument10> argumentPreRecursionTransformer10,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument11> argumentPreRecursionTransformer11,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument12> argumentPreRecursionTransformer12,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument13> argumentPreRecursionTransformer13,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument14> argumentPreRecursionTransformer14
        )
        {
            // Step over fourteen values, built once and reused on every pass.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14) =>
            {
                // Exit test on the fourteen current values.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14))
                {
                    // Because every transformer reads the old values, slots can trade places.
                    // Transformers returning the second value for slot one and the first value for
                    // slot two turn (1, 2) into (2, 1), with no temporary and no value overwritten
                    // mid-pass.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer9 == null ) ? argument9 : argumentPreRecursionTransformer9(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer10 == null ) ? argument10 : argumentPreRecursionTransformer10(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer11 == null ) ? argument11 : argumentPreRecursionTransformer11(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer12 == null ) ? argument12 : argumentPreRecursionTransformer12(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer13 == null ) ? argument13 : argumentPreRecursionTransformer13(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14),
                        ( argumentPreRecursionTransformer14 == null ) ? argument14 : argumentPreRecursionTransformer14(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14)
                    );
                }

                // Calls the selector with the fourteen final values.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14)
                );
            };

            // Seed record for the fourteen starting values.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8, initialArgument9, initialArgument10, initialArgument11, initialArgument12, initialArgument13, initialArgument14
            );

            // Loops until the returned record reports HasResult.
            do
            {
                // Passes the fourteen stored values to the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8, result.Argument9, result.Argument10, result.Argument11, result.Argument12, result.Argument13, result.Argument14);
            }
            while (!result.HasResult);

            // Returns the answer from the final record.
            return result.Result;
        }

        /// <summary>
        /// Fifteen-argument form. TResult need not match any argument type, so the selector can
        /// build a value of a new type from the fifteen final values.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            TArgument9 initialArgument9,
            TArgument10 initialArgument10,
            TArgument11 initialArgument11,
            TArgument12 initialArgument12,
            TArgument13 initialArgument13,
            TArgument14 initialArgument14,
            TArgument15 initialArgument15,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument8> argumentPreRecursionTransformer8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument9> argumentPreRecursionTransformer9,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument10> argumentPreRecursionTransformer10,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument11> argumentPreRecursionTransformer11,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument12> argumentPreRecursionTransformer12,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument13> argumentPreRecursionTransformer13,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument14> argumentPreRecursionTransformer14,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument15> argumentPreRecursionTransformer15
        )
        {
            // Step over fifteen values. Its record type includes TResult, so a single record type
            // covers both the continuing case and the finishing case.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14, TArgument15 argument15) =>
            {
                // Exit test on fifteen values; if it returns true on the first pass, no
                // transformer is ever called.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15))
                {
                    // Computes the fifteen next values, left to right, each from the same fifteen
                    // current values, with null transformers leaving their slots unchanged.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer9 == null ) ? argument9 : argumentPreRecursionTransformer9(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer10 == null ) ? argument10 : argumentPreRecursionTransformer10(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer11 == null ) ? argument11 : argumentPreRecursionTransformer11(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer12 == null ) ? argument12 : argumentPreRecursionTransformer12(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer13 == null ) ? argument13 : argumentPreRecursionTransformer13(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer14 == null ) ? argument14 : argumentPreRecursionTransformer14(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15),
                        ( argumentPreRecursionTransformer15 == null ) ? argument15 : argumentPreRecursionTransformer15(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15)
                    );
                }

                // Calls the selector once, with the fifteen values that ended the recursion.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15)
                );
            };

            // Seed record for the fifteen starting values.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8, initialArgument9, initialArgument10, initialArgument11, initialArgument12, initialArgument13, initialArgument14, initialArgument15
            );

            // Repeats the step until HasResult is set; there is no pass limit.
            do
            {
                // Passes the fifteen values from the last record into the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8, result.Argument9, result.Argument10, result.Argument11, result.Argument12, result.Argument13, result.Argument14, result.Argument15);
            }
            while (!result.HasResult);

            // Returns the selector's value.
            return result.Result;
        }

        /// <summary>
        /// Sixteen-argument form, the largest overload. System.Func accepts at most sixteen inputs,
        /// which matches the slot count here. All sixteen starting values come first, then the exit
        /// test, the selector and sixteen transformers in slot order.
        /// </summary>
        public static TResult Recurse<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TResult>
        (
            TArgument1 initialArgument1,
            TArgument2 initialArgument2,
            TArgument3 initialArgument3,
            TArgument4 initialArgument4,
            TArgument5 initialArgument5,
            TArgument6 initialArgument6,
            TArgument7 initialArgument7,
            TArgument8 initialArgument8,
            TArgument9 initialArgument9,
            TArgument10 initialArgument10,
            TArgument11 initialArgument11,
            TArgument12 initialArgument12,
            TArgument13 initialArgument13,
            TArgument14 initialArgument14,
            TArgument15 initialArgument15,
            TArgument16 initialArgument16,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, bool> exitConditional,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TResult> resultSelector,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument1> argumentPreRecursionTransformer1,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument2> argumentPreRecursionTransformer2,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument3> argumentPreRecursionTransformer3,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument4> argumentPreRecursionTransformer4,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument5> argumentPreRecursionTransformer5,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument6> argumentPreRecursionTransformer6,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument7> argumentPreRecursionTransformer7,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument8> argumentPreRecursionTransformer8,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument9> argumentPreRecursionTransformer9,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument10> argumentPreRecursionTransformer10,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument11> argumentPreRecursionTransformer11,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument12> argumentPreRecursionTransformer12,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument13> argumentPreRecursionTransformer13,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument14> argumentPreRecursionTransformer14,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument15> argumentPreRecursionTransformer15,
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TArgument16> argumentPreRecursionTransformer16
        )
        {
            // Step over sixteen values. As in every overload, it returns rather than calling
            // itself, so deep recursion costs passes, not stack frames.
            Func<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TResult>> step = (TArgument1 argument1, TArgument2 argument2, TArgument3 argument3, TArgument4 argument4, TArgument5 argument5, TArgument6 argument6, TArgument7 argument7, TArgument8 argument8, TArgument9 argument9, TArgument10 argument10, TArgument11 argument11, TArgument12 argument12, TArgument13 argument13, TArgument14 argument14, TArgument15 argument15, TArgument16 argument16) =>
            {
                // Exit test on the sixteen current values; the values that satisfy it are the ones
                // the selector receives.
                if (!exitConditional(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16))
                {
                    // Computes the sixteen next values, first to sixteenth, each transformer
                    // seeing all sixteen old values. A slot whose transformer is null keeps its
                    // current value.
                    return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TResult>
                    (
                        ( argumentPreRecursionTransformer1 == null ) ? argument1 : argumentPreRecursionTransformer1(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer2 == null ) ? argument2 : argumentPreRecursionTransformer2(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer3 == null ) ? argument3 : argumentPreRecursionTransformer3(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer4 == null ) ? argument4 : argumentPreRecursionTransformer4(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer5 == null ) ? argument5 : argumentPreRecursionTransformer5(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer6 == null ) ? argument6 : argumentPreRecursionTransformer6(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer7 == null ) ? argument7 : argumentPreRecursionTransformer7(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer8 == null ) ? argument8 : argumentPreRecursionTransformer8(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer9 == null ) ? argument9 : argumentPreRecursionTransformer9(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer10 == null ) ? argument10 : argumentPreRecursionTransformer10(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer11 == null ) ? argument11 : argumentPreRecursionTransformer11(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer12 == null ) ? argument12 : argumentPreRecursionTransformer12(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer13 == null ) ? argument13 : argumentPreRecursionTransformer13(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer14 == null ) ? argument14 : argumentPreRecursionTransformer14(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer15 == null ) ? argument15 : argumentPreRecursionTransformer15(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16),
                        ( argumentPreRecursionTransformer16 == null ) ? argument16 : argumentPreRecursionTransformer16(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16)
                    );
                }

                // Calls the selector once, with the sixteen final values.
                return new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TResult>
                (
                    resultSelector(argument1, argument2, argument3, argument4, argument5, argument6, argument7, argument8, argument9, argument10, argument11, argument12, argument13, argument14, argument15, argument16)
                );
            };

            // Seed record for the sixteen starting values.
            RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TResult> result = new RecursionResult<TArgument1, TArgument2, TArgument3, TArgument4, TArgument5, TArgument6, TArgument7, TArgument8, TArgument9, TArgument10, TArgument11, TArgument12, TArgument13, TArgument14, TArgument15, TArgument16, TResult>
            (
                initialArgument1, initialArgument2, initialArgument3, initialArgument4, initialArgument5, initialArgument6, initialArgument7, initialArgument8, initialArgument9, initialArgument10, initialArgument11, initialArgument12, initialArgument13, initialArgument14, initialArgument15, initialArgument16
            );

            // Loops until the returned record reports HasResult.
            do
            {
                // Passes the sixteen values of the last record into the step.
                result = step(result.Argument1, result.Argument2, result.Argument3, result.Argument4, result.Argument5, result.Argument6, result.Argument7, result.Argument8, result.Argument9, result.Argument10, result.Argument11, result.Argument12, result.Argument13, result.Argument14, result.Argument15, result.Argument16);
            }
            while (!result.HasResult);

            // Returns the final Result to the caller.
            return result.Result;
        }

        #endregion  Recurse

        #endregion  Methods
    }
}
