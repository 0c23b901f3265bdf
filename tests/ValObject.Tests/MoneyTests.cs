/*
 * Tests Money in three ways. The first runs the program's entry point with console output captured
 * and checks the printed lines. The second checks that equality, both operators and hashing ignore
 * the material. The third checks that AddMoney sums values into a dollar, electronic result.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Xunit;

namespace ValObject.Tests
{
    public class MoneyTests
    {
        [Fact]
        public void MainPrintsTheThreeObjects()
        {
            var output = new StringWriter();
            // The real writer is saved so the finally block can restore it even if the entry point
            // throws; otherwise later tests would keep writing into this StringWriter.
            var console = Console.Out;
            Console.SetOut(output);
            try
            {
                // The target is null because entry points are static, and an empty argument array
                // stands in for a run with no command-line arguments.
                typeof(Money).Assembly.EntryPoint.Invoke(null, new object[] { new string[0] });
            }
            finally
            {
                Console.SetOut(console);
            }
            string text = output.ToString();
            Assert.Contains("1 dollar of type coin", text);
            Assert.Contains("1 dollar of type paper", text);
            Assert.Contains("Adding money of object m1 and m2", text);
            Assert.Contains("2 dollar of type electronic", text);
        }

        [Fact]
        public void EqualityComparesValueAndCurrencyOnly()
        {
            Money coin = new Money("dollar", 1, "coin");
            Money paper = new Money("dollar", 1, "paper");
            Assert.True(coin.Equals(paper));
            Assert.True(coin == paper);
            Assert.False(coin != paper);
            // The set keeps one element only if both objects are equal and hash alike, so
            // GetHashCode must agree with Equals.
            Assert.Single(new HashSet<Money> { coin, paper });

            foreach (Money other in new[] { new Money("dollar", 2, "coin"), new Money("euro", 1, "coin") })
            {
                Assert.False(coin.Equals(other));
                Assert.False(coin == other);
                Assert.True(coin != other);
            }

            Assert.False(coin.Equals(null));
            Assert.False(coin.Equals("1 dollar"));
        }

        [Fact]
        public void AddMoneySumsIntoDollarElectronic()
        {
            // 2.5 plus 1 gives 3.5, and neither euro, yen, paper nor coin carries over to the
            // result.
            Money sum = new Money("euro", 2.5, "paper").AddMoney(new Money("yen", 1, "coin"));
            Assert.Equal(3.5, sum.Value);
            Assert.Equal("dollar", sum.CurrencyType);
            Assert.Equal("electronic", sum.Material);
        }
    }
}
