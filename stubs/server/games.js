// Stand-in game server, the games' part: one round loop per game, bets, tickets and payouts held in memory.
module.exports = function (server) {
  const handlers = {};
  function leave(socket) { }
  return { handlers, leave };
};
